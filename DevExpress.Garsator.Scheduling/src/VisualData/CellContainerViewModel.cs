/*
 * Declares the cell container view-model contract, which extends IIntervalResource. It adds a
 * container state, lists of appointments and drag appointments, calls that set the empty, dirty
 * and layout-processed states, and invalidation of cells and appointments. It also covers
 * drag-resize calculation from an appointment cache and selection queries, alongside an internal
 * test helper that holds one static flag.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Reporting;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.Panels;

namespace DevExpress.Garsator.Scheduling.VisualData {
    internal static class CellContainerViewModelTestHelper {
        /// <summary>
        /// This static field has no initializer, so it starts as false. A write to it changes the
        /// value for every reader in the application domain.
        /// </summary>
        internal static bool DefaultISupportDataVirtualizationIsVisible;
    }
    public interface ICellContainerViewModel : IIntervalResource {
        ContainerState State { get; }

        IEnumerable<AppointmentViewModel> Appointments { get; }
        IEnumerable<AppointmentViewModel> DragAppointments { get; }
        
        bool Contains(AppointmentItem appointment);
        void SetEmptyState();
        void SetDirtyState();
        void SetLayoutContextProcessedState();
        void InvalidateCells();
        void InvalidateAppointments();
        void UpdateAppointmentDragDropEffects(DragDropEffects effects);
        void CalculateDragResizeAppointments(AppointmentsCache cache);
        void ClearDragResizeAppointments();
        CellViewModel GetSingleSelectedCell();
        void UpdateSelection(TimeInterval interval, ResourceItem resource);
        bool IsIntersectSelection(TimeInterval selection);
    }
}
