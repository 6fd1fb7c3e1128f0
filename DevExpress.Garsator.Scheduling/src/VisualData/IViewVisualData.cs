/*
 * Exposes every appointment view model of a view, together with a way to invalidate the view's
 * decorations.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Panels;

namespace DevExpress.Garsator.Scheduling.VisualData {
    public interface IViewVisualData {
        IEnumerable<AppointmentViewModel> AllAppointments { get; }

        void InvalidateDecorations();
    }
}
