using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using DevExpress.Data.Filtering;
using DevExpress.Diagnostics.Core;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.LayoutControl;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Scheduling.DragDrop;
using DevExpress.Garsator.Scheduling.FlyoutForms;
using DevExpress.Garsator.Scheduling.RemindersFormControl;
using DevExpress.Garsator.Scheduling.UiElements.AppointmentItems;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Scheduling.Visual.FlyoutForms;
using DevExpress.Garsator.Utils.About;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Native;
using Brush = System.Windows.Media.Brush;
using DateTimeUtils = DevExpress.XtraScheduler.Native.DateTimeUtils;

namespace DevExpress.Garsator.Scheduling {
	public partial class SchedulerControl : SchedulerControlBase, ITimeZoneHost, IAppointmentFlyoutProvider {
		#region Dependency Properties
		/// <summary>
		/// <para>Gets or sets the time interval available for end-users. This is a dependency property.</para>
		/// </summary>
		[Category("Scheduler")]
		[Description("Gets or sets the time interval available for end-users. This is a dependency property.")]
		public DateTimeRange LimitInterval {
			// GetValue returns object, so this cast relies on the property holding a DateTimeRange
			// or null.
			get { return (DateTimeRange)GetValue(LimitIntervalProperty); }
			set { SetValue(LimitIntervalProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets the period of time between checks for a reminder's alert time.</para>
		/// </summary>
		[Description("Gets or sets the period of time between checks for a reminder's alert time.")]
		public TimeSpan RemindersCheckInterval {
			// The value is unboxed straight to TimeSpan, so the stored value must be a TimeSpan
			// and never null.
			get { return (TimeSpan)GetValue(RemindersCheckIntervalProperty); }
			set { SetValue(RemindersCheckIntervalProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets the value used to specify the reminder's <see cref="XtraScheduler.ReminderItem.TimeBeforeStart"/> property for a newly created appointment.</para>
		/// </summary>
		[Description("Gets or sets the value used to specify the reminder's ReminderItem.TimeBeforeStart property for a newly created appointment.")]
		public TimeSpan? DefaultReminderTime {
			// The value is cast to a nullable TimeSpan, so a null stored value reads back as null
			// rather than failing to unbox.
			get { return (TimeSpan?)GetValue(DefaultReminderTimeProperty); }
			set { SetValue(DefaultReminderTimeProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets the time interval currently selected by an end-user. This is a dependency property.</para>
		/// </summary>
		[Category("View")]
		[Description("Gets or sets the time interval currently selected by an end-user. This is a dependency property.")]
		public DateTimeRange SelectedInterval {
			get { return (DateTimeRange)GetValue(SelectedIntervalProperty); }
			set { SetValue(SelectedIntervalProperty, value); }
		}

		[Browsable(false)]
		public IList SelectedAppointmentsSource {
			// The value is returned as the stored IList. The getter makes no copy.
			get { return (IList)GetValue(SelectedAppointmentsSourceProperty); }
			set { SetValue(SelectedAppointmentsSourceProperty, value); }
		}

		[Browsable(false)]
		public ResourceItem SelectedResource {
			get { return (ResourceItem)GetValue(SelectedResourceProperty); }
			set { SetValue(SelectedResourceProperty, value); }
		}

		[Browsable(false)]
		public object SelectedResourceSource {
			// The value is returned untyped, as stored in the dependency property.
			get { return GetValue(SelectedResourceSourceProperty); }
			set { SetValue(SelectedResourceSourceProperty, value); }
		}

		/// <summary>
		/// Gets the collection of date-time intervals currently displayed by the Scheduler Control.
		/// </summary>
		public ReadOnlyObservableCollection<DateTimeRange> VisibleIntervals {
			get { return (ReadOnlyObservableCollection<DateTimeRange>)GetValue(VisibleIntervalsProperty); }
			// The setter is internal and writes through the property key, so VisibleIntervals is
			// read-only for outside code and bindings can only read it.
			internal set { SetValue(VisibleIntervalsPropertyKey, value); }
		}

		public bool IsDataManipulationAllowed {
			get { return (bool)GetValue(IsDataManipulationAllowedProperty); }
			// The value is written through the read-only property key. Only code in this assembly
			// can change it.
			internal set { SetValue(IsDataManipulationAllowedPropertyKey, value); }
		}

		public SchedulerGroupType ActualGroupType {
			get { return (SchedulerGroupType)GetValue(ActualGroupTypeProperty); }
			// The value is written through the read-only property key, so outside callers and
			// bindings cannot set the grouping in effect.
			internal set { SetValue(ActualGroupTypePropertyKey, value); }
		}

		/// <summary>
		/// <para>Gets or sets whether to show the Scheduler Control border. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets whether to show the SchedulerControl border. This is a dependency property.")]
		public bool ShowBorder {
			get { return (bool)GetValue(ShowBorderProperty); }
			set { SetValue(ShowBorderProperty, value); }
		}

		[Description("")]
		public CornerRadius CornerRadius {
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets an object which provides a service to display message boxes in the Scheduler. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets an object which provides a service to display message boxes in the Scheduler. This is a dependency property.")]
		public IMessageBoxService MessageBoxService {
			get { return (IMessageBoxService)GetValue(MessageBoxServiceProperty); }
			set { SetValue(MessageBoxServiceProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets the command bar for the SchedulerControl. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets the command bar for the SchedulerControl. This is a dependency property.")]
		public CommandBarStyle CommandBarStyle {
			get { return (CommandBarStyle)GetValue(CommandBarStyleProperty); }
			set { SetValue(CommandBarStyleProperty, value); }
		}

		/// <summary>
		/// <para>[Obsolete] Gets or sets a collection of colors (to be applied to the Appointment background) that will be assigned to resources. This is a dependency property.</para>
		/// </summary>
		[BrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Never),
		Obsolete("Use the SchedulerControl.ResourceColors property instead (BC4919).", false)]
		public ResourceBrushSchemaCollection ResourceBrushSchemas {
			get { return (ResourceBrushSchemaCollection)GetValue(ResourceBrushSchemasProperty); }
			set { SetValue(ResourceBrushSchemasProperty, value); }
		}

		/// <summary>
		///  Gets or sets the color collection (to be applied to the Appointment background) that will be assigned to resources. This is a dependency property.
		/// </summary>
		[BrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public ColorCollection ResourceColors {
			get { return (ColorCollection)GetValue(ResourceColorsProperty); }
			set { SetValue(ResourceColorsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the color collection (to be applied to the Appointment background) that will be assigned
		/// to appointment <see cref="UiElements.AppointmentItem.LabelId">labels</see>. This is a dependency property.
		/// </summary>
		[BrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public ColorCollection LabelColors {
			get { return (ColorCollection)GetValue(LabelColorsProperty); }
			set { SetValue(LabelColorsProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets a collection of colors (to be applied to the Appointment background) that will be assigned to default resources. This is a dependency property.</para>
		/// </summary>
		[BrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public ResourceBrushSchemaCollection DefaultResourceBrushSchemas {
			get { return (ResourceBrushSchemaCollection)GetValue(DefaultResourceBrushSchemasProperty); }
			set { SetValue(DefaultResourceBrushSchemasProperty, value); }
		}

		/// <summary>
		/// Gets or sets the collection of colors (to be applied to the Appointment background) that will be assigned
		/// to default resources. This is a dependency property.
		/// </summary>
		[BrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public ColorCollection DefaultResourceColors {
			get { return (ColorCollection)GetValue(DefaultResourceColorsProperty); }
			set { SetValue(DefaultResourceColorsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the color collection (to be applied to the Appointment background) that will be assigned
		/// to default appointment <see cref="UiElements.AppointmentItem.LabelId">labels</see>.
		/// This is a dependency property.
		/// </summary>
		[BrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public ColorCollection DefaultLabelColors {
			get { return (ColorCollection)GetValue(DefaultLabelColorsProperty); }
			set { SetValue(DefaultLabelColorsProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets the data template used to display the appointment flyout. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets the data template used to display the appointment flyout. This is a dependency property.")]
		public DataTemplate FlyoutContentTemplate {
			get => (DataTemplate)GetValue(FlyoutContentTemplateProperty);
			set => SetValue(FlyoutContentTemplateProperty, value);
		}

		/// <summary>
		/// <para>Gets or sets the data template used to display the appointment tooltip. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets the data template used to display the appointment tooltip. This is a dependency property.")]
		public DataTemplate ToolTipContentTemplate {
			get => (DataTemplate)GetValue(ToolTipContentTemplateProperty);
			set => SetValue(ToolTipContentTemplateProperty, value);
		}

		/// <summary>
		/// <para>Specifies which visual element the SchedulerControl should display when the mouse pointer hovers over an appointment.</para>
		/// </summary>
		[Description("Specifies which visual element the SchedulerControl should display when the mouse pointer hovers over an appointment.")]
		public ToolTipMode ToolTipMode {
			get => (ToolTipMode)GetValue(ToolTipModeProperty);
			set => SetValue(ToolTipModeProperty, value);
		}

		/// <summary>
		/// <para>Gets or sets the scheduler's filter expression for appointments. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets the scheduler's filter expression for appointments. This is a dependency property.")]
		public string AppointmentFilterString {
			get { return (string)GetValue(AppointmentFilterStringProperty); }
			set { SetValue(AppointmentFilterStringProperty, value); }
		}

		/// <summary>
		/// <para>Gets or sets the scheduler's filter criteria for appointments. This is a dependency property.</para>
		/// </summary>
		[Description("Gets or sets the scheduler's filter criteria for appointments. This is a dependency property.")]
		public CriteriaOperator AppointmentFilterCriteria {
			get { return (CriteriaOperator)GetValue(AppointmentFilterCriteriaProperty); }
			set { SetValue(AppointmentFilterCriteriaProperty, value); }
		}

		/// <summary>
		/// Gets or sets the scheduler's filter expression for time regions. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the scheduler's filter expression for time regions. This is a dependency property.")]
		public string TimeRegionFilterString {
			get { return (string)GetValue(TimeRegionFilterStringProperty); }
			set { SetValue(TimeRegionFilterStringProperty, value); }
		}

		/// <summary>
		/// Gets or sets the scheduler's filter criteria for time regions. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the scheduler's filter criteria for time regions. This is a dependency property.")]
		public CriteriaOperator TimeRegionFilterCriteria {
			get { return (CriteriaOperator)GetValue(TimeRegionFilterCriteriaProperty); }
			set { SetValue(TimeRegionFilterCriteriaProperty, value); }
		}
		#endregion

		#region Events
		/// <summary>
		/// This event is field-backed. Its raise method is not shown here.
		/// </summary>
		[Category("Events")]
		public event DevExpress.Garsator.Core.ValueChangedEventHandler<bool> IsDataManipulationAllowedChanged;
		/// <summary>
		/// Allows you to respond to switching between day and month views and zoom in/out operations.
		/// </summary>
		[Category("Events")]
		public event VisibleIntervalsChangedEventHandler VisibleIntervalsChanged;
		/// <summary>
		/// Allows you to initialize the newly created appointment or modify parameters of active Edit Appointment Form.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemEventHandler InitNewAppointment;
		[Category("Events")]
		public event ItemsCollectionChangedEventHandler ItemsCollectionChanged;
		[Category("Events")]
		public event ItemPropertyChangedEventHandler ItemPropertyChanged;
		/// <summary>
		/// Allows you to handle opening's custom and popup menu.
		/// </summary>
		[Category("Events")]
		public event PopupMenuShowingEventHandler PopupMenuShowing {
			// This is a routed event, so handlers are stored by the element through AddHandler
			// rather than in a delegate field. Subscribers use the routed event signature.
			add { AddHandler(PopupMenuShowingEvent, value); }
			remove { RemoveHandler(PopupMenuShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening's Edit Appointment Form.
		/// </summary>
		[Category("Events")]
		public event AppointmentWindowShowingEventHandler AppointmentWindowShowing {
			// This is a routed event kept in the element's handler store. It is not a plain
			// delegate, so no null check applies to it.
			add { AddHandler(AppointmentWindowShowingEvent, value); }
			remove { RemoveHandler(AppointmentWindowShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening's Goto Date Form.
		/// </summary>
		[Category("Events")]
		public event GotoDateWindowShowingEventHandler GotoDateWindowShowing {
			add { AddHandler(GotoDateWindowShowingEvent, value); }
			remove { RemoveHandler(GotoDateWindowShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening's Recurrence Form.
		/// </summary>
		[Category("Events")]
		public event RecurrenceWindowShowingEventHandler RecurrenceWindowShowing {
			add { AddHandler(RecurrenceWindowShowingEvent, value); }
			remove { RemoveHandler(RecurrenceWindowShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening's Time Ruler Settings Form.
		/// </summary>
		[Category("Events")]
		public event TimeRulerWindowShowingEventHandler TimeRulerWindowShowing {
			add { AddHandler(TimeRulerWindowShowingEvent, value); }
			remove { RemoveHandler(TimeRulerWindowShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening Reminders Form dialog.
		/// </summary>
		[Category("Events")]
		public event RemindersWindowShowingEventHandler RemindersWindowShowing {
			add { AddHandler(RemindersWindowShowingEvent, value); }
			remove { RemoveHandler(RemindersWindowShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening's Delete Occurrence Form.
		/// </summary>
		[Category("Events")]
		public event DeleteOccurrenceWindowShowingEventHandler DeleteOccurrenceWindowShowing {
			add { AddHandler(DeleteOccurrenceWindowShowingEvent, value); }
			remove { RemoveHandler(DeleteOccurrenceWindowShowingEvent, value); }
		}
		/// <summary>
		/// Allows you to handle opening's Edit Occurrence Form.
		/// </summary>
		[Category("Events")]
		public event EditOccurrenceWindowShowingEventHandler EditOccurrenceWindowShowing {
			add { AddHandler(EditOccurrenceWindowShowingEvent, value); }
			remove { RemoveHandler(EditOccurrenceWindowShowingEvent, value); }
		}
		/// <summary>
		/// Raised before data is copied to the clipboard.
		/// </summary>
		[Category("Events")]
		public event SchedulerCopyingToClipboardEventHandler CopyingToClipboard {
			// This is a routed clipboard event held in the element's handler store.
			add { AddHandler(CopyingToClipboardEvent, value); }
			remove { RemoveHandler(CopyingToClipboardEvent, value); }
		}
		/// <summary>
		/// Raised before data is inserted from the clipboard to the current View.
		/// </summary>
		[Category("Events")]
		public event SchedulerPastingFromClipboardEventHandler PastingFromClipboard {
			// This is a routed clipboard event held in the element's handler store.
			add { AddHandler(PastingFromClipboardEvent, value); }
			remove { RemoveHandler(PastingFromClipboardEvent, value); }
		}
		/// <summary>
		/// Raised when custom pasting from the clipboard can be performed.
		/// </summary>
		[Category("Events")]
		public event CustomAllowPastingFromClipboardEventHandler CustomAllowPastingFromClipboard {
			// This is a routed event. Each added handler must be removed with the same delegate
			// instance to detach it.
			add { AddHandler(CustomAllowPastingFromClipboardEvent, value); }
			remove { RemoveHandler(CustomAllowPastingFromClipboardEvent, value); }
		}
		/// <summary>
		/// Occurs when a new appointment is created via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentCreate;
		/// <summary>
		/// Occurs when an appointment is being edited via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentEdit;
		/// <summary>
		/// Occurs when an appointment is being dragged between inner resources (instances value or resources) via
		///  the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentDragBetweenResources;
		/// <summary>
		/// Occurs when an inplace editor is being invoked for an appointment item to edit it
		/// via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowInplaceEditor;
		/// <summary>
		/// Occurs when an appointment is being deleted via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentDelete;
		/// <summary>
		/// Occurs when an appointment's duration is being resized via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentResize;
		/// <summary>
		/// Occurs when an appointment is being dragged via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentDrag;
		[Category("Events")]
		public event AppointmentItemConflictEventHandler CustomAllowAppointmentConflicts;
		/// <summary>
		/// Occurs when an appointment is copied via the UI.
		/// </summary>
		[Category("Events")]
		public event AppointmentItemOperationEventHandler CustomAllowAppointmentCopy;
		#region Obsolete
		/// <summary>
		/// Allows you to add an image into the appointment's background.
		/// </summary>
		[Category("Events")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public event CustomAppointmentBackgroundEventHandler CustomAppointmentBackground;
		#endregion
		#endregion

		internal void RaiseTimeRegionsRendering(TimeRegionsRenderingEventArgs args) {
			TimeRegionsRendering?.Invoke(this, args);
		}
		internal void RaiseItemsCollectionChanged(ItemsCollectionChangedEventArgs e) {
			// With no subscribers the call does nothing, and the event arguments are passed on
			// unchanged.
			if (ItemsCollectionChanged != null)
				ItemsCollectionChanged(this, e);
		}
		internal void RaiseItemPropertyChanged(ItemPropertyChangedEventArgs e) {
			// With no subscribers the call does nothing, and the event arguments are passed on
			// unchanged.
			if (ItemPropertyChanged != null)
				ItemPropertyChanged(this, e);
		}

		protected internal virtual void RaiseVisibleIntervalsChanged() {
			// The arguments wrap the current VisibleIntervals value at the moment of raising.
			// Handlers see the collection, not a snapshot built here.
			if (VisibleIntervalsChanged != null)
				VisibleIntervalsChanged(this, new VisibleIntervalsChangedEventArgs(VisibleIntervals));
		}
		protected virtual void RaiseFirstDayOfWeekChanged() {
			// A new EventArgs is created on each raise and carries no data. Handlers must read the
			// new state from the control.
			if (FirstDayOfWeekChanged != null)
				FirstDayOfWeekChanged(this, new EventArgs());
		}
		protected internal virtual void RaiseWorkDaysChanged() {
			// A new EventArgs is created on each raise and carries no data.
			if (WorkDaysChanged != null)
				WorkDaysChanged(this, new EventArgs());
		}
		protected internal virtual void RaiseWorkTimeChanged() {
			// A new EventArgs is created on each raise and carries no data.
			if (WorkTimeChanged != null)
				WorkTimeChanged(this, new EventArgs());
		}
		protected internal virtual void RaiseActiveViewChanged(ViewBase oldValue, ViewBase newValue) {
			// The old and new views are passed in that order, so handlers can compare or detach
			// from the previous view.
			if (ActiveViewChanged != null)
				ActiveViewChanged(this, new DevExpress.Garsator.Core.ValueChangedEventArgs<ViewBase>(oldValue, newValue));
		}
		/// <summary>
		/// Allows you to respond to the Scheduler Control data source update.
		/// </summary>
		[Category("Events")]
		public event EventHandler AppointmentsUpdated;
		protected internal virtual void RaiseAppointmentsUpdated() {
			// Nothing is raised when there are no subscribers. The arguments carry no data.
			if (AppointmentsUpdated != null)
				AppointmentsUpdated(this, new EventArgs());
		}


		protected internal virtual void RaiseAppointmentItemConflictsEvent(AppointmentItemConflictEventArgs args) {
			CustomAllowAppointmentConflicts?.Invoke(this, args);
		}

		protected internal virtual void RaiseCustomAllowAppointmentCreate(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentCreate?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowAppointmentEdit(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentEdit?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowInplaceEditor(AppointmentItemOperationEventArgs e) {
			CustomAllowInplaceEditor?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowAppointmentCopy(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentCopy?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowAppointmentDelete(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentDelete?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowAppointmentResize(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentResize?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowAppointmentDrag(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentDrag?.Invoke(this, e);
		}
		protected internal virtual void RaiseCustomAllowAppointmentDragBetweenResources(AppointmentItemOperationEventArgs e) {
			CustomAllowAppointmentDragBetweenResources?.Invoke(this, e);
		}


		#region Obsolete

		#region AppointmentDrag

		/// <summary>
		/// Enables you to control appointment Drag and Drop operations.
		/// </summary>
		[Category("Events")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never),
		Obsolete("Use the SchedulerControl.DragAppointmentOver event instead (BC4918).", false)]
		public event AppointmentItemDragDropEventHandler AppointmentDrag;
		#endregion
		#region AppointmentDrop

		/// <summary>
		/// Occurs when an appointment has been dropped into the current view.
		/// </summary>
		[Category("Events")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never),
		Obsolete("Use the SchedulerControl.DropAppointment event instead (BC4918).", false)]
		public event AppointmentItemDragDropEventHandler AppointmentDrop;
		#endregion
		#region AppointmentResize

		/// <summary>
		/// Allows you to handle appointment resizing operations.
		/// </summary>
		[Category("Events")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never),
		Obsolete("Use the SchedulerControl.StartAppointmentResize, SchedulerControl.ResizeAppointmentOver, SchedulerControl.CommitAppointmentResize properties instead (BC5117).", false)]
		public event AppointmentItemResizeEventHandler AppointmentResize;
		#endregion

		[Category("Events")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never),
		Obsolete("Use the SchedulerControl.AppointmentRemoving event instead (t809526).", false)]
		public event AppointmentItemCancelEventHandler BeforeAppointmentItemDelete;

		/// <summary>
		/// Allows you to determine and customize working and nonworking hours for a specific interval.
		/// </summary>
		[Category("Events")]
		public event CustomWorkTimeEventHandler CustomWorkTime;
		#endregion

		[Category("Events")]
		public event MoreButtonClickEventHandler MoreButtonClick;

		#region TimeRegionsRendering

		/// <summary>
		/// Occurs when time regions are rendered in the SchedulerControl.
		/// </summary>
		[Category("Events")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event TimeRegionsRenderingEventHandler
			TimeRegionsRendering;
		#endregion



		#region New Drag and Drop events

		#region StartAppointmentDrag
		/// <summary>
		/// Raised when an appointment drag operation begins in the <see cref="DragDrop.AppointmentDragState.Cell"/> drag state. 
		/// </summary>
		[Category("Events")]
		public event StartAppointmentDragEventHandler StartAppointmentDrag {
			// Every add on the seven drag events raises one shared counter, and every remove
			// lowers it, so the count is nonzero while any drag handler is attached. The change
			// does not depend on the handler value.
			add {
				newDragDropSubscriptionCount++;
				AddHandler(StartAppointmentDragEvent, value);
			}
			remove {
				// The decrement is unconditional, even when the handler was never added, so adds
				// and removes must be paired to keep the count accurate.
				newDragDropSubscriptionCount--;
				RemoveHandler(StartAppointmentDragEvent, value);
			}
		}
		#endregion
		#region QueryContinueAppointmentDrag
		/// <summary>
		/// Raised when the mouse button state or keyboard modifier keys change when dragging an appointment in 
		/// the <see cref="DragDrop.AppointmentDragState.Cell"/> drag state.
		/// </summary>
		[Category("Events")]
		public event QueryContinueAppointmentDragEventHandler QueryContinueAppointmentDrag {
			add {
				// This adds to the same counter as the other drag events, so one handler on each
				// of two drag events counts as two.
				newDragDropSubscriptionCount++;
				AddHandler(QueryContinueAppointmentDragEvent, value);
			}
			remove {
				newDragDropSubscriptionCount--;
				RemoveHandler(QueryContinueAppointmentDragEvent, value);
			}
		}
		#endregion
		#region DragAppointmentOver
		/// <summary>
		/// Raised repeatedly to provide appointment drag feedback, and to allow the target of an appointment drag to modify an appointment drag cursor.
		/// </summary>
		[Category("Events")]
		public event DragAppointmentOverEventHandler DragAppointmentOver {
			add {
				// This uses the shared drag counter. Keep the increment and the AddHandler call
				// together so the count and the stored handlers stay in step.
				newDragDropSubscriptionCount++;
				AddHandler(DragAppointmentOverEvent, value);
			}
			remove {
				newDragDropSubscriptionCount--;
				RemoveHandler(DragAppointmentOverEvent, value);
			}
		}
		#endregion
		#region GiveAppointmentDragFeedback
		/// <summary>
		/// Raised while the appointment is being dragged over cells to update the mouse cursor according to the state of the Scheduler and appointment data.
		/// </summary>
		[Category("Events")]
		public event GiveAppointmentDragFeedbackEventHandler GiveAppointmentDragFeedback {
			add {
				// This uses the shared drag counter, like the other drag events in this region.
				newDragDropSubscriptionCount++;
				AddHandler(GiveAppointmentDragFeedbackEvent, value);
			}
			remove {
				newDragDropSubscriptionCount--;
				RemoveHandler(GiveAppointmentDragFeedbackEvent, value);
			}
		}
		#endregion
		#region DropAppointment
		/// <summary>
		/// Raised when an appointment is dropped into the current view, allowing the target of an appointment drop to modify the appointment data.
		/// </summary>
		[Category("Events")]
		public event DropAppointmentEventHandler DropAppointment {
			add {
				// This uses the shared drag counter, like the other drag events in this region.
				newDragDropSubscriptionCount++;
				AddHandler(DropAppointmentEvent, value);
			}
			remove {
				newDragDropSubscriptionCount--;
				RemoveHandler(DropAppointmentEvent, value);
			}
		}
		#endregion
		#region CompleteAppointmentDragDrop
		/// <summary>
		/// Raised after a drag-and-drop operation is complete or has been canceled.
		/// </summary>
		[Category("Events")]
		public event CompleteAppointmentDragDropEventHandler CompleteAppointmentDragDrop {
			add {
				// This uses the shared drag counter, including handlers that only observe
				// completion or cancellation.
				newDragDropSubscriptionCount++;
				AddHandler(CompleteAppointmentDragDropEvent, value);
			}
			remove {
				newDragDropSubscriptionCount--;
				RemoveHandler(CompleteAppointmentDragDropEvent, value);
			}
		}
		#endregion
		#region StartAppointmentDragFromOutside
		/// <summary>
		/// Raised when an external control can start an appointment drag-and-drop operation.
		/// </summary>
		[Category("Events")]
		public event StartAppointmentDragFromOutsideEventHandler StartAppointmentDragFromOutside {
			add {
				// Outside drags use the same counter as drags that start in the control, so a
				// handler here alone makes the count nonzero.
				newDragDropSubscriptionCount++;
				AddHandler(StartAppointmentDragFromOutsideEvent, value);
			}
			remove {
				newDragDropSubscriptionCount--;
				RemoveHandler(StartAppointmentDragFromOutsideEvent, value);
			}
		}
		#endregion

		#endregion

		#region New Resize events

		#region StartAppointmentResize
		/// <summary>
		/// Raised when an appointment resize operation begins in the <see cref="DragDrop.AppointmentResizeState.End"/> resize state. Use the start resize event to enable/disable resizing.
		/// </summary>
		[Category("Events")]
		public event StartAppointmentResizeEventHandler StartAppointmentResize {
			add {
				// The five resize events share a second counter, kept apart from the drag counter,
				// so resize handlers never change the drag count.
				newResizeSubscriptionCount++;
				AddHandler(StartAppointmentResizeEvent, value);
			}
			remove {
				// The decrement is unconditional, as with the drag counter, so each remove must
				// match an earlier add.
				newResizeSubscriptionCount--;
				RemoveHandler(StartAppointmentResizeEvent, value);
			}
		}
		#endregion
		#region QueryContinueAppointmentResize
		/// <summary>
		/// Raised when the appointment resize operation is in progress in the <see cref="DragDrop.AppointmentResizeState.End"/> resize state.
		/// </summary>
		[Category("Events")]
		public event QueryContinueAppointmentResizeEventHandler QueryContinueAppointmentResize {
			add {
				// This uses the shared resize counter.
				newResizeSubscriptionCount++;
				AddHandler(QueryContinueAppointmentResizeEvent, value);
			}
			remove {
				newResizeSubscriptionCount--;
				RemoveHandler(QueryContinueAppointmentResizeEvent, value);
			}
		}
		#endregion
		#region ResizeAppointmentOver
		/// <summary>
		/// Raised repeatedly to provide appointment resizing feedback, and to allow the target of an appointment resize to modify an appointment cursor in the <see cref="DragDrop.AppointmentResizeState.End"/> resize state.
		/// </summary>
		[Category("Events")]
		public event ResizeAppointmentOverEventHandler ResizeAppointmentOver {
			add {
				// This uses the shared resize counter.
				newResizeSubscriptionCount++;
				AddHandler(ResizeAppointmentOverEvent, value);
			}
			remove {
				newResizeSubscriptionCount--;
				RemoveHandler(ResizeAppointmentOverEvent, value);
			}
		}
		#endregion
		#region CommitAppointmentResize
		/// <summary>
		/// Raised when an appointment resize operation is complete but appointment data modifications have not yet been committed to appointment data model, allowing to modify appointment data.
		/// </summary>
		[Category("Events")]
		public event CommitAppointmentResizeEventHandler CommitAppointmentResize {
			add {
				// This uses the shared resize counter.
				newResizeSubscriptionCount++;
				AddHandler(CommitAppointmentResizeEvent, value);
			}
			remove {
				newResizeSubscriptionCount--;
				RemoveHandler(CommitAppointmentResizeEvent, value);
			}
		}
		#endregion
		#region CompleteAppointmentResize
		/// <summary>
		/// Raised after an appointment resize operation is complete or rejected.
		/// </summary>
		[Category("Events")]
		public event CompleteAppointmentResizeEventHandler CompleteAppointmentResize {
			add {
				// This uses the shared resize counter, including handlers that only see completion
				// or rejection.
				newResizeSubscriptionCount++;
				AddHandler(CompleteAppointmentResizeEvent, value);
			}
			remove {
				newResizeSubscriptionCount--;
				RemoveHandler(CompleteAppointmentResizeEvent, value);
			}
		}
		#endregion

		#endregion

		#region NEW API event implementation 

		#region FilterAppointment
		/// <summary>
		/// Occurs when the visibility of Appointments is changed due to the application of a filter.
		/// </summary>
		[Category("Events")]
		public event FilterAppointmentEventHandler FilterAppointment;
		#endregion
		#region FilterTimeRegion
		/// <summary>
		/// Occurs when the visibility of TimeRegions is changed due to the application of a filter.
		/// </summary>
		[Category("Events")]
		public event FilterTimeRegionEventArgsHandler FilterTimeRegion;
		#endregion
		#region AppointmentAdding
		/// <summary>
		/// Occurs before an appointment is added to the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentAddingEventHandler AppointmentAdding {
			// This is a routed event, unlike the field-backed events above. Handlers are kept by
			// the element, not in a field.
			add { AddHandler(AppointmentAddingEvent, value); }
			remove { RemoveHandler(AppointmentAddingEvent, value); }
		}
		#endregion
		#region AppointmentAdded
		/// <summary>
		/// Occurs after an appointment is added to the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentAddedEventHandler AppointmentAdded {
			add { AddHandler(AppointmentAddedEvent, value); }
			remove { RemoveHandler(AppointmentAddedEvent, value); }
		}
		#endregion
		#region AppointmentRemoving
		/// <summary>
		/// Occurs before an appointment is removed from the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentRemovingEventHandler AppointmentRemoving {
			// This is a routed event stored through AddHandler. Removing a delegate that was never
			// added leaves the store unchanged.
			add { AddHandler(AppointmentRemovingEvent, value); }
			remove { RemoveHandler(AppointmentRemovingEvent, value); }
		}
		#endregion
		#region AppointmentRemoved
		/// <summary>
		/// Occurs after an appointment has been removed from the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentRemovedEventHandler AppointmentRemoved {
			add { AddHandler(AppointmentRemovedEvent, value); }
			remove { RemoveHandler(AppointmentRemovedEvent, value); }
		}
		#endregion
		#region AppointmentEditing
		/// <summary>
		/// Occurs before an appointment is edited in the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentEditingEventHandler AppointmentEditing {
			add { AddHandler(AppointmentEditingEvent, value); }
			remove { RemoveHandler(AppointmentEditingEvent, value); }
		}
		#endregion
		#region AppointmentEdited
		/// <summary>
		/// Occurs after an appointment has been edited in the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentEditedEventHandler AppointmentEdited {
			add { AddHandler(AppointmentEditedEvent, value); }
			remove { RemoveHandler(AppointmentEditedEvent, value); }
		}
		#endregion
		#region AppointmentRestoring
		/// <summary>
		/// Occurs before an appointment is restored in the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentRestoringEventHandler AppointmentRestoring {
			add { AddHandler(AppointmentRestoringEvent, value); }
			remove { RemoveHandler(AppointmentRestoringEvent, value); }
		}
		#endregion
		#region AppointmentRestored
		/// <summary>
		/// Occurs after an appointment has been restored in the SchedulerControl.
		/// </summary>
		[Category("Events")]
		public event AppointmentRestoredEventHandler AppointmentRestored {
			add { AddHandler(AppointmentRestoredEvent, value); }
			remove { RemoveHandler(AppointmentRestoredEvent, value); }
		}
		#endregion
		#endregion

	}
}
