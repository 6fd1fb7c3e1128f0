// Stand-in for the scheduler's mouse input handler (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerMouseInputHandler {
		/// <summary>
		/// The scheduler argument is dropped, so Scheduler is null here, unlike the real handler,
		/// which keeps the control it serves.
		/// </summary>
		public SchedulerMouseInputHandler(SchedulerControl scheduler) { }
		public SchedulerControl Scheduler { get; }
		public Dispatcher Dispatcher { get; }
		public ISchedulerHitInfo CurrentHitInfo { get; }
		public ISchedulerHitInfo CurrentLayoutHitInfo { get; }
		public AppointmentItem CurrentHitAppointment { get; }
		public Point CurrentMousePosition { get; }
		public DragEventArgs CurrentDragOverEventArgs { get; set; }
		public ViewType? ActiveViewType { get; }
		public SchedulerGroupType GroupType { get; }
		public ResourceItemCollection ResourceItems { get; }
		public DateTimeRange SelectedInterval { get; }
		public ResourceItem SelectedResource { get; }
		public DateTimeRange LimitInterval { get; }
		public ITimeScale BaseTimeScale { get; }
		public bool SnapToCell { get; }
		public bool ShowAllDayArea { get; }
		public bool KeepResourceDistanceOnAppointmentDrag { get; }
		public bool HasCellSelection { get; }
		public bool IsLeftButtonPressed { get; }
		public bool IsRightButtonPressed { get; }
		public bool IsCtrlPressed { get; }
		public bool IsEscapePressed { get; }
		public bool IsMultipleSelection { get; }
		public bool CanMoveAppointmentsOnDrop { get; }
		public bool CanCopyAppointmentsOnDrop { get; }
		public bool CanCancelDropAppointments { get; }
		public InplaceEditorController InplaceEditorController { get; }
		public CellSelectionController CellSelectionController { get; }
		public SchedulerDragScrollController ScrollController { get; }
		internal AppointmentItemSelectionController AppointmentSelectionController { get; }
		internal SchedulerMouseInputStateController MouseStateController { get; }
		internal LegacyAppointmentDragController LegacyDragController { get; set; }
		internal LegacyAppointmentResizeController LegacyResizeController { get; set; }
		/// <summary>
		/// Attaches no handlers in this stub, so no mouse or drag events reach the input states,
		/// unlike the real handler.
		/// </summary>
		public void SubscribeMouseEvents(UIElement layer) { }
		public void UnsubscribeMouseEvents(UIElement layer) { }
		public void OnKeyDown(KeyEventArgs e) { }
		public void FinishDropFromCommand(DragDropEffects effects) { }
		public void CaptureMouse() { }
		public void ReleaseMouseCapture() { }
		public void CalculateCurrentHitInfos(DragEventArgs e) { }
		public void CreateScrollViewersAndHotZones() { }
		public void CreateActualHotZoneAndActualScrollViewer(Point hitPoint, bool isAllDayArea) { }
		public void StopScroll() { }
		public void ToggleScroll() { }
		public void ShowInplaceEditor() { }
		public void OpenAppointmentDragContextMenu() { }
		public void AllowDataManipulation() { }
		public void DisallowDataManipulation() { }
		public void InitActualDragMode() { }
		public void InitActualResizeMode() { }
		public void ShowDragResizeAppointments() { }
		public void ClearDragResizeAppointments() { }
		public void InitDragResizeCache(Func<DateTimeRange, IEnumerable<AppointmentItem>> getAppointments) { }
		public void ClearDragResizeCache() { }
		public void UpdateAppointmentDragDropEffects(DragDropEffects effects) { }
		/// <summary>
		/// Starts no drag here and gives None at once, unlike the real handler, which runs a drag
		/// and returns the effect chosen on drop.
		/// </summary>
		public DragDropEffects DoDragDrop(IDataObject data, DragDropEffects allowedEffects) { return default; }
		public DragDropKeyStates CreateDragDropKeyStates() { return default; }
		public DateTime? CreateDragMouseHitTime() { return default; }
		public DateTime? CreateResizeMouseHitTime(ISchedulerHitInfo layoutHitInfo, DateTime start, bool isStart) { return default; }
		public ResizedSide? GetResizedSide() { return default; }
		public DateTimeRangeResource CreateCellSelection(AppointmentItem appointment) { return default; }
		public bool IsSelectedAppointment(AppointmentItem appointment) { return default; }
		public bool CheckValidRange(DateTimeRange interval) { return default; }
		/// <summary>
		/// Every Can check in this stub gives false, so callers see each operation refused whatever
		/// the scheduler allows.
		/// </summary>
		public bool CanCreateAppointment(DateTimeRange interval, bool isRecurring) { return default; }
		public bool CanCopyAppointment(AppointmentItem appointment) { return default; }
		public bool CanDeleteAppointment(AppointmentItem appointment) { return default; }
		public bool CanResizeAppointment(AppointmentItem appointment) { return default; }
		public bool CanDragAppointmentBetweenResources(AppointmentItem appointment) { return default; }
		public bool CanDragAppointments(IEnumerable<AppointmentItem> appointments) { return default; }
		public bool CanCopyAppointments(IEnumerable<AppointmentItem> appointments) { return default; }
		public bool CanEditAppointments(IEnumerable<AppointmentItem> appointments) { return default; }
		public bool CanDeleteAppointments(IEnumerable<AppointmentItem> appointments) { return default; }
		public AppointmentItem CreateAppointmentItem() { return default; }
		public List<AppointmentItem> CreateAppointments(IEnumerable<AppointmentItemData> data) { return default; }
		public AppointmentItem CreateEditedAppointmentCopy(AppointmentItem appointment) { return default; }
		public List<AppointmentItem> CreateEditedAppointmentsCopy(IEnumerable<AppointmentItem> appointments) { return default; }
		public AppointmentDragResizeViewModel CreateDragResizeViewModel(AppointmentItem appointment) { return default; }
		public ResourceItem CreateDragHitResource(ResourceItem sourceResource, ResourceItem pressedResource, ResourceItem layoutResource) { return default; }
		public IEnumerable<ResourceItem> CreateDragHitResources(IEnumerable<ResourceItem> sourceResources, ResourceItem pressedResource, ResourceItem layoutResource) { return default; }
		public List<List<AppointmentItem>> CalculateConflicts(IList<AppointmentItem> sourceAppointments, IList<AppointmentItem> dragAppointments, bool copy) { return default; }
		public List<AppointmentItem> CalculateConflicts(AppointmentItem sourceAppointment, AppointmentItem editedAppointment) { return default; }
		public bool AddAppointments(IEnumerable<AppointmentItem> appointments, IEnumerable<IEnumerable<AppointmentItem>> conflictedAppointments, bool select) { return default; }
		public void EditAppointment(AppointmentItem sourceAppointment, AppointmentItem editedAppointment, bool select) { }
		public void EditAppointments(IEnumerable<AppointmentItem> sourceAppointments, IEnumerable<AppointmentItem> editedAppointments, IEnumerable<IEnumerable<AppointmentItem>> conflictedAppointments, bool select) { }
		public void RemoveAppointments(IEnumerable<AppointmentItem> appointments) { }
	}
}
