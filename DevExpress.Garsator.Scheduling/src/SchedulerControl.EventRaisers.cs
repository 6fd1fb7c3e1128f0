/*
 * Gives the scheduler control one protected virtual raiser per event, so internal code and
 * subclasses fire events through a method that can be overridden instead of touching handlers
 * directly. Two dispatch styles are mixed. Some raisers invoke a delegate field with
 * null-conditional invocation, so nothing happens when no handler is attached. The others pass
 * their arguments to RaiseEvent. Most raisers receive an args object built by the caller and pass
 * it on unchanged, so changes handlers make to it are visible to the caller afterwards.
 */
namespace DevExpress.Garsator.Scheduling {
	public partial class SchedulerControl : SchedulerControlBase, DevExpress.XtraScheduler.Internal.ITimeZoneHost, DevExpress.Garsator.Scheduling.Visual.IAppointmentFlyoutProvider {
		/// <summary>
		/// The ?. operator reads the delegate once, so if the last handler is removed between the
		/// check and the call, no NullReferenceException is thrown.
		/// </summary>
		protected internal virtual void RaiseCustomAppointmentBackground(DevExpress.Garsator.Scheduling.CustomAppointmentBackgroundEventArgs e) {
			CustomAppointmentBackground?.Invoke(this, e);
		}
		/// <summary>
		/// Builds a new ValueChangedEventArgs&lt;bool&gt; from both values without comparing them,
		/// so calling it with equal values, such as false and false, still raises the event.
		/// </summary>
		protected virtual void RaiseIsDataManipulationAllowedChanged(bool oldValue, bool newValue) {
			IsDataManipulationAllowedChanged?.Invoke(this, new DevExpress.Garsator.Core.ValueChangedEventArgs<bool>(oldValue, newValue));
		}
		/// <summary>
		/// Drag and drop share the AppointmentItemDragDropEventArgs type, so one handler method can
		/// be attached to both events.
		/// </summary>
		protected internal virtual void RaiseAppointmentDrag(DevExpress.Garsator.Scheduling.AppointmentItemDragDropEventArgs e) {
			AppointmentDrag?.Invoke(this, e);
		}
		protected internal virtual void RaiseAppointmentDrop(DevExpress.Garsator.Scheduling.AppointmentItemDragDropEventArgs e) {
			AppointmentDrop?.Invoke(this, e);
		}
		protected internal virtual void RaiseAppointmentResize(DevExpress.Garsator.Scheduling.AppointmentItemResizeEventArgs e) {
			AppointmentResize?.Invoke(this, e);
		}
		protected internal virtual void RaiseInitNewAppointment(DevExpress.Garsator.Scheduling.AppointmentItemEventArgs e) {
			InitNewAppointment?.Invoke(this, e);
		}
		/// <summary>
		/// Unlike the raisers above, this one goes through RaiseEvent instead of a delegate field;
		/// an override that skips the base call suppresses the event entirely.
		/// </summary>
		protected internal virtual void RaisePopupMenuShowing(DevExpress.Garsator.Scheduling.PopupMenuShowingEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// The cancel-args object stays with the caller, so any value a handler sets on it can be
		/// read from e once this returns.
		/// </summary>
		protected internal virtual void RaiseBeforeAppointmentItemDelete(DevExpress.Garsator.Scheduling.AppointmentItemCancelEventArgs e) {
			BeforeAppointmentItemDelete?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomWorkTime(DevExpress.Garsator.Scheduling.CustomWorkTimeEventArgs e) {
			CustomWorkTime?.Invoke(this, e);
		}
		protected internal virtual void RaiseMoreButtonClick(DevExpress.Garsator.Scheduling.MoreButtonClickEventArgs e) {
			MoreButtonClick?.Invoke(this, e);
		}
		/// <summary>
		/// Creates a fresh, empty EventArgs on each call, so handlers learn only that dates
		/// changed, not which appointment or range.
		/// </summary>
		protected internal virtual void RaiseAppointmentDatesChanged() {
			AppointmentDatesChanged?.Invoke(this, new System.EventArgs());
		}
		/// <summary>
		/// The window-showing raisers from here down to RaiseEditOccurrenceWindowShowing all
		/// forward e to RaiseEvent unchanged; they differ only in the args type.
		/// </summary>
		protected internal virtual void RaiseAppointmentWindowShowing(DevExpress.Garsator.Scheduling.AppointmentWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseGotoDateWindowShowing(DevExpress.Garsator.Scheduling.GotoDateWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseRecurrenceWindowShowing(DevExpress.Garsator.Scheduling.RecurrenceWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseTimeRulerWindowShowing(DevExpress.Garsator.Scheduling.TimeRulerWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseRemindersWindowShowing(DevExpress.Garsator.Scheduling.RemindersWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseDeleteOccurrenceWindowShowing(DevExpress.Garsator.Scheduling.DeleteOccurrenceWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseEditOccurrenceWindowShowing(DevExpress.Garsator.Scheduling.EditOccurrenceWindowShowingEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// The clipboard raisers for copying, pasting and the paste check all use RaiseEvent as
		/// well.
		/// </summary>
		protected internal virtual void RaiseCopyingToClipboard(DevExpress.Garsator.Scheduling.SchedulerCopyingToClipboardEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaisePastingFromClipboard(DevExpress.Garsator.Scheduling.SchedulerPastingFromClipboardEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseCustomAllowPastingFromClipboard(DevExpress.Garsator.Scheduling.CustomAllowPastingFromClipboardEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// The drag raisers from here through RaiseStartAppointmentDragFromOutside, and the resize
		/// raisers after them, each forward a distinct args type to RaiseEvent. Overriding one
		/// changes only that step.
		/// </summary>
		protected internal virtual void RaiseStartAppointmentDrag(DevExpress.Garsator.Scheduling.StartAppointmentDragEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseQueryContinueAppointmentDrag(DevExpress.Garsator.Scheduling.QueryContinueAppointmentDragEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseDragAppointmentOver(DevExpress.Garsator.Scheduling.DragAppointmentOverEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseGiveAppointmentDragFeedback(DevExpress.Garsator.Scheduling.GiveAppointmentDragFeedbackEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseDropAppointment(DevExpress.Garsator.Scheduling.DropAppointmentEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseCompleteAppointmentDragDrop(DevExpress.Garsator.Scheduling.CompleteAppointmentDragDropEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseStartAppointmentDragFromOutside(DevExpress.Garsator.Scheduling.StartAppointmentDragFromOutsideEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseStartAppointmentResize(DevExpress.Garsator.Scheduling.StartAppointmentResizeEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseQueryContinueAppointmentResize(DevExpress.Garsator.Scheduling.QueryContinueAppointmentResizeEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseResizeAppointmentOver(DevExpress.Garsator.Scheduling.ResizeAppointmentOverEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseCommitAppointmentResize(DevExpress.Garsator.Scheduling.CommitAppointmentResizeEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseCompleteAppointmentResize(DevExpress.Garsator.Scheduling.CompleteAppointmentResizeEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// Filtering goes back to direct delegate invocation; with no handler attached, e is left
		/// exactly as the caller built it.
		/// </summary>
		protected internal virtual void RaiseFilterAppointment(DevExpress.Garsator.Scheduling.FilterAppointmentEventArgs e) {
			FilterAppointment?.Invoke(this, e);
		}
		protected internal virtual void RaiseFilterTimeRegion(DevExpress.Garsator.Scheduling.FilterTimeRegionEventArgs e) {
			FilterTimeRegion?.Invoke(this, e);
		}
		/// <summary>
		/// The appointment change raisers below come in before-and-after pairs (Adding/Added,
		/// Removing/Removed, Restoring/Restored, Editing/Edited), all routed through RaiseEvent.
		/// </summary>
		protected internal virtual void RaiseAppointmentAdding(DevExpress.Garsator.Scheduling.AppointmentAddingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentAdded(DevExpress.Garsator.Scheduling.AppointmentAddedEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentRemoving(DevExpress.Garsator.Scheduling.AppointmentRemovingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentRemoved(DevExpress.Garsator.Scheduling.AppointmentRemovedEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentRestoring(DevExpress.Garsator.Scheduling.AppointmentRestoringEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentRestored(DevExpress.Garsator.Scheduling.AppointmentRestoredEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentEditing(DevExpress.Garsator.Scheduling.AppointmentEditingEventArgs e) {
			RaiseEvent(e);
		}
		protected internal virtual void RaiseAppointmentEdited(DevExpress.Garsator.Scheduling.AppointmentEditedEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// A static auto-property, so it is shared by every SchedulerControl in the process. It
		/// starts as false until something sets it.
		/// </summary>
		public static bool AllowInfiniteSize { get; set; }
		/// <summary>
		/// Hidden from editor member lists, yet still public and callable.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public static bool UseClassicStyle {
			// Evaluated on every read, with no setter here, so the result follows
			// CompatibilitySettings.SchedulerAppearanceStyle. It is true only when that setting
			// equals Classic.
			get { return DevExpress.Garsator.Core.CompatibilitySettings.SchedulerAppearanceStyle == DevExpress.Garsator.Core.SchedulerAppearanceStyle.Classic; }
		}
	}
}
