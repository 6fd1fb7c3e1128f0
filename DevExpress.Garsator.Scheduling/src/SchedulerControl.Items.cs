/*
 * Sets up the scheduler control's item collections and keeps appointment and time-region filtering
 * in step with the visible layout. It also carries out batched adding and removing of
 * appointments. The constructor creates every collection and controller and wires change handlers;
 * the order matters, for example TriggeredReminders reads from the appointment collection. The
 * filter string and criteria properties update each other, and the compiled predicate is cached.
 * Each item's filter result is cached against a timestamp that RefreshFilter moves forward. Add
 * and remove raise a cancellable "-ing" event, apply whatever survives it, then raise a matching
 * "-ed" event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors.Flyout;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Localization;
using DevExpress.Garsator.Scheduling.Reporting;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Utils.About;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Utils;

#pragma warning disable 1591 // Disable warnings for missed comments

namespace DevExpress.Garsator.Scheduling {
	public partial class SchedulerControl : SchedulerControlBase, ITimeZoneHost, IAppointmentFlyoutProvider {
		public SchedulerControl() {
			// SetCurrentValue gives this instance its own collections without making them local
			// values, so styles or bindings applied later can still supply other values.
			SetCurrentValue(ResourceBrushSchemasProperty, new ResourceBrushSchemaCollection());
			SetCurrentValue(LabelColorsProperty, new ColorCollection());
			SetCurrentValue(ResourceColorsProperty, new ColorCollection());
			SetCurrentValue(BrushSetProperty, new BrushSet());

			SetScheduler(this, this);
			this.ActionQueue = new ActionQueue(this);
			this.appointmentItems = new AppointmentItemCollection(this);
			this.resourceItems = new ResourceItemCollection(this);
			this.labelItems = new AppointmentLabelItemCollection(this);
			this.statusItems = new AppointmentStatusItemCollection(this);
			this.timeRegionItems = new TimeRegionItemCollection(this);
			// The visible resource list starts with one entry, ResourceItemEmpty.Resource, rather
			// than being empty.
			this.visibleResources = new DXObservableCollection<ResourceItem>() { ResourceItemEmpty.Resource };
			// The read-only wrapper is what VisibleResources exposes, so outside code sees changes
			// made to visibleResources but cannot edit the list.
			this.readOnlyVisibleResources = new DXReadOnlyObservableCollection<ResourceItem>(this.visibleResources);

			this.appointmentItems.CollectionChanged += OnAppointmentItemsCollectionChanged;
			// When the set of visible resources changes, the active view, if there is one,
			// refreshes its resources first, and then the storage change is applied now or queued.
			this.resourceItems.VisibleResources.CollectionChanged += (object d, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) => {
				if(ActiveView != null)
					ActiveView.Update(UpdateActions.UpdateResources);
				QueueOrRunApplyChanges(SchedulerChangeActions.StorageResourcesChanged);
			};

			SchedulerComponentHelper.InitProperty(this, views, false, x => views = x);
			// The change handler runs once with a null old value, so the initial view collection
			// is processed like any later replacement.
			SchedulerComponentHelper.OnPropertyChanged<ViewCollection>(this, null, views);
			SchedulerComponentHelper.InitProperty(this, OptionsContextMenuProperty, OptionsContextMenu, false);
			SchedulerComponentHelper.InitProperty(this, OptionsWindowsProperty, OptionsWindows, false);
			SchedulerComponentHelper.InitProperty(this, OptionsPrintingProperty, OptionsPrinting, false);
			SchedulerComponentHelper.InitProperty(this, CommandsProperty, Commands, false);

			// This subscription comes after InitProperty has assigned views, so it attaches to the
			// collection actually in use.
			Views.CollectionChanged += OnViewsCollectionChanged;
			// The first day of the week is read from the culture current at construction; later
			// culture changes do not update it.
			SetCurrentValue(FirstDayOfWeekProperty, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
			InplaceEditorController = new InplaceEditorController(this);

			UpdateTimeZones();
			MessageBoxService = new DXMessageBoxService();
			MouseHandler = new SchedulerMouseInputHandler(this);

			// The selection controller receives the AllowAppointmentMultiSelect value as it stands
			// when the constructor runs.
			appointmentSelectionController = new AppointmentItemSelectionController(AllowAppointmentMultiSelect, this);
			SchedulerPrintAdapter = new SchedulerPrintAdapter(this);
			CellSelectionController = CreateCellSelectionController();
			// TriggeredReminders is read through appointmentItems.RemindersController, so this
			// line depends on appointmentItems having been created earlier in the constructor.
			TriggeredReminders.CollectionChanged += OnTriggeredRemindersCollectionChanged;

			Loaded += OnLoaded;
			Unloaded += OnUnloaded;

			WindowsBehavior = new WindowsBehavior(this);
			KeyboardBehavior = new KeyboardBehavior(this);
			// Releasing the locker re-checks visible intervals, so an event suppressed while
			// locked can fire once the lock ends.
			visibleIntervalsEventLocker.Unlocked += VisibleIntervalsEventLocker_Unlocked;
		}

		private void VisibleIntervalsEventLocker_Unlocked(object sender, EventArgs e) {
			TryRaiseVisibleIntervalsChanged();
		}

		/// <summary>
		/// Raises VisibleIntervalsChanged only when there is a subscriber, the locker is released,
		/// intervals exist and they differ from the last raised snapshot. For example, raising
		/// [Mon–Tue], then calling again with [Mon–Tue], does nothing; a change to [Wed] raises the
		/// event and stores [Wed]. With no subscribers the snapshot is not updated, so the next
		/// call after someone subscribes compares against the older snapshot.
		/// </summary>
		internal void TryRaiseVisibleIntervalsChanged() {
			if(VisibleIntervalsChanged == null)
				return;
			if(visibleIntervalsEventLocker.IsLocked)
				return;
			if(VisibleIntervals == null)
				return;
			if(VisibleIntervals.SequenceEqual(raisedIntervals))
				return;
			// Stores a copy instead of the live collection, so later changes to VisibleIntervals
			// still count as differences on the next check.
			raisedIntervals = VisibleIntervals == null ? new List<DateTimeRange>() : new List<DateTimeRange>(VisibleIntervals);
			RaiseVisibleIntervalsChanged();
		}

		/// <summary>
		/// The snapshot starts empty, so an empty VisibleIntervals sequence matches it and raises
		/// nothing, while the first non-empty one does raise.
		/// </summary>
		IList<DateTimeRange> raisedIntervals = new List<DateTimeRange>();
		internal Locker visibleIntervalsEventLocker = new Locker();
		/// <summary>
		/// The count includes the base class's children plus the extra visuals kept in
		/// visualChildrenList.
		/// </summary>
		protected override int VisualChildrenCount { get { return base.VisualChildrenCount + visualChildrenList.Count; } }
		List<System.Windows.Media.Visual> visualChildrenList = new List<System.Windows.Media.Visual>(); 
		public ReadOnlyObservableCollection<ResourceItem> VisibleResources { get { return readOnlyVisibleResources; } }
		public ViewCollection Views { get { return views; } }
		public AppointmentItemCollection AppointmentItems { get { return appointmentItems; } }
		public ResourceItemCollection ResourceItems { get { return resourceItems; } }
		public AppointmentLabelItemCollection LabelItems { get { return labelItems; } }
		public AppointmentStatusItemCollection StatusItems { get { return statusItems; } }
		public TimeRegionItemCollection TimeRegionItems { get { return timeRegionItems; } }
		public ObservableCollection<TriggeredReminder> TriggeredReminders { get { return appointmentItems.RemindersController.TriggeredReminders; } }
		public ObservableCollection<AppointmentItem> SelectedAppointments { get { return appointmentSelectionController.SelectedAppointments; } }
		/// <summary>
		/// The ControllerBehavior is created and attached to this control on first access only;
		/// later reads return the same Actions collection.
		/// </summary>
		public ObservableCollection<IControllerAction> RibbonActions {
			get {
				if(controllerBehavior == null) {
					controllerBehavior = new ControllerBehavior();
					controllerBehavior.Attach(this);
				}
				return controllerBehavior.Actions;
			}
		}
		internal AppointmentItemSelectionController AppointmentSelectionController { get { return appointmentSelectionController; } }
		internal TimeZoneEngine TimeZoneEngine { get; set; }
		internal CellSelectionController CellSelectionController { get; private set; }
		/// <summary>
		/// The dictionary is created on first access, so it costs nothing until a new-window
		/// appointment is cached.
		/// </summary>
		internal Dictionary<object, AppointmentItem> NewWindowAppointmentCache { get { return newWindowAppointmentCache ?? (newWindowAppointmentCache = new Dictionary<object, AppointmentItem>()); } }
		internal TimeIntervalCollection InnerVisibleIntervals { get; set; }
		internal ActionQueue ActionQueue { get; private set; }
		internal WindowsBehavior WindowsBehavior { get; set; }
		internal KeyboardBehavior KeyboardBehavior { get; set; }
		internal InplaceEditorController InplaceEditorController { get; private set; }
		internal SchedulerMouseInputHandler MouseHandler { get; set; }
		internal Locker StartChangedLocker { get { return startChangedLocker; } }
		Locker startChangedLocker = new Locker();
		/// <summary>
		/// An item whose own filterTimeStamp is later than this value reuses its cached visibility;
		/// moving this value forward forces every item to be filtered again.
		/// </summary>
		internal DateTime refreshAppointmentFilterTimeStamp = DateTime.UtcNow;
		internal DateTime refreshTimeRegionFilterTimeStamp = DateTime.UtcNow;
		internal bool IsCustomWorkTime { get { return CustomWorkTime != null; } }
		internal event EventHandler FirstDayOfWeekChanged;
		internal event EventHandler WorkDaysChanged;
		internal event EventHandler WorkTimeChanged;
		internal event ValueChangedEventHandler<ViewBase> ActiveViewChanged;
		internal event EventHandler AppointmentDatesChanged;
		/// <summary>
		/// The flyout is looked up in the applied template on each access. It is null before the
		/// template is applied, or when the part is missing or is not a FlyoutControl.
		/// </summary>
		FlyoutControl IAppointmentFlyoutProvider.Flyout { get { return GetTemplateChild("PART_FlyoutControl") as FlyoutControl; } }
		internal OptionsContextMenu OptionsDefaultContextMenu {
			get { return (OptionsContextMenu)GetValue(OptionsDefaultContextMenuProperty); }
			set { SetValue(OptionsDefaultContextMenuProperty, value); }
		}
		internal ContextMenuLocker ContextMenuLocker { get { return contextMenuLocker; } }
		ContextMenuLocker contextMenuLocker = new ContextMenuLocker();
		Locker queueLocker = new Locker();
		/// <summary>
		/// Counts as custom only when the interval is non-empty and differs from the dependency
		/// property's default value.
		/// </summary>
		internal bool IsCustomLimitInterval { get { return !LimitInterval.IsEmpty && LimitInterval != (DateTimeRange)LimitIntervalProperty.DefaultMetadata.DefaultValue; } }
		internal bool HasNewDragDropSubscription { get { return newDragDropSubscriptionCount > 0; } }
		internal bool HasNewResizeSubscription { get { return newResizeSubscriptionCount > 0; } }
		internal bool HasLegacyDragDropSubscription { get { return (AppointmentDrag != null && AppointmentDrag.GetInvocationList().Any()) || (AppointmentDrop != null && AppointmentDrop.GetInvocationList().Any()); } }
		internal bool HasLegacyResizeSubscription { get { return AppointmentResize != null && AppointmentResize.GetInvocationList().Any(); } }
		DateTime DateTimeNow { get { return DateTime.Now; } }
		/// <summary>
		/// Falls back to the local system time zone when no TimeZone is set.
		/// </summary>
		internal TimeZoneInfo ActualTimeZone { get { return TimeZone ?? TimeZoneInfo.Local; } }
		/// <summary>
		/// Each of these flags reports whether at least one handler is subscribed to the matching
		/// event.
		/// </summary>
		internal bool HasCustomAllowAppointmentCreateEvent { get { return CustomAllowAppointmentCreate != null; } }
		internal bool HasCustomAllowAppointmentEditEvent { get { return CustomAllowAppointmentEdit != null; } }
		internal bool HasCustomAllowAppointmentCopyEvent { get { return CustomAllowAppointmentCopy != null; } }
		internal bool HasCustomAllowAppointmentDragBetweenResourcesEvent { get { return CustomAllowAppointmentDragBetweenResources != null; } }
		internal bool HasCustomAllowInplaceEditorEvent { get { return CustomAllowInplaceEditor != null; } }
		internal bool HasCustomAllowAppointmentResizeEvent { get { return CustomAllowAppointmentResize != null; } }
		internal bool HasCustomAllowAppointmentDeleteEvent { get { return CustomAllowAppointmentDelete != null; } }
		internal bool HasCustomAllowAppointmentDragEvent { get { return CustomAllowAppointmentDrag != null; } }
		internal bool HasCustomAllowAppointmentConflictsEvent { get { return CustomAllowAppointmentConflicts != null; } }
		internal bool HasTimeRegionsRenderingEvent { get { return TimeRegionsRendering != null; } }
		public AppointmentItem CreateAppointmentItem() {
			return CreateItemCore(appointmentItems);
		}
		public ResourceItem CreateResourceItem() {
			return CreateItemCore(resourceItems);
		}
		public AppointmentLabelItem CreateLabelItem() {
			return CreateItemCore(labelItems);
		}
		public AppointmentStatusItem CreateStatusItem() {
			return CreateItemCore(statusItems);
		}
		public TimeRegionItem CreateTimeRegionItem() {
			return CreateItemCore(timeRegionItems);
		}
		/// <summary>
		/// For a bound collection, a fresh source object is created and wrapped; for an unbound
		/// one, the item is created with no source object.
		/// </summary>
		static T CreateItemCore<T>(SchedulerBoundCollectionBase<T> items) where T : SourceObjectContainer {
			if(items.IsBound)
				return items.CreateItem(items.CreateSourceObject());
			return items.CreateItem(null);
		}

		/// <summary>
		/// Returns early when the string already matches the criteria, meaning null criteria with
		/// an empty string, or criteria text equal to the string. This stops the criteria handler,
		/// which writes the string back, from starting a loop.
		/// </summary>
		void OnFilterStringAppointmentsChanged(string oldValue, string newValue) {
			if(AppointmentFilterCriteria == null ? string.IsNullOrEmpty(AppointmentFilterString) : AppointmentFilterCriteria.ToString() == AppointmentFilterString)
				return;
			SetCurrentValue(AppointmentFilterCriteriaProperty, CriteriaOperator.TryParse(AppointmentFilterString));
		}

		void OnFilterCriteriaAppointmentsChanged(CriteriaOperator oldValue, CriteriaOperator newValue) {
			// Null criteria become an empty string, which the string handler then treats as
			// already in sync.
			var filterStirng = AppointmentFilterCriteria != null ? AppointmentFilterCriteria.ToString() : string.Empty;
			if(filterStirng != AppointmentFilterString)
				SetCurrentValue(AppointmentFilterStringProperty, filterStirng);
			// The compiled predicate is cached here, and the filter is refreshed so every
			// appointment is checked against the new predicate.
			appointmentsPredicate = AppointmentFilterCriteria.ToPredicate<AppointmentItem>(new CriteriaCompiledContextDescriptorTyped(typeof(AppointmentItem)));
			RefreshFilter();
		}

		void OnFilterStringTimeRegionsChanged(string oldValue, string newValue) {
			if(TimeRegionFilterCriteria == null ? string.IsNullOrEmpty(TimeRegionFilterString) : TimeRegionFilterCriteria.ToString() == TimeRegionFilterString)
				return;
			SetCurrentValue(TimeRegionFilterCriteriaProperty, CriteriaOperator.TryParse(TimeRegionFilterString));
		}

		void OnFilterCriteriaTimeRegionsChanged(CriteriaOperator oldValue, CriteriaOperator newValue) {
			var filterStirng = TimeRegionFilterCriteria != null ? TimeRegionFilterCriteria.ToString() : string.Empty;
			if(filterStirng != TimeRegionFilterString)
				SetCurrentValue(TimeRegionFilterStringProperty, filterStirng);
			// Same sequence as for appointments: sync the string, rebuild the cached predicate,
			// then refresh.
			timeRegionsPredicate = TimeRegionFilterCriteria.ToPredicate<TimeRegionItem>(new CriteriaCompiledContextDescriptorTyped(typeof(TimeRegionItem)));
			RefreshFilter();
		}

		/// <summary>
		/// Each flag stamps its timestamp with the current UTC time, which marks every earlier
		/// per-item filter result as stale for that kind of item.
		/// </summary>
		internal void UpdateFilterTimeStamp(bool updateAppointmentsFilter = true, bool updateTimeRegions = true) {
			if(updateAppointmentsFilter)
				refreshAppointmentFilterTimeStamp = DateTime.UtcNow;
			if(updateTimeRegions)
				refreshTimeRegionFilterTimeStamp = DateTime.UtcNow;
		}

		/// <summary>
		/// Invalidates all cached filter results, removes from the selection any appointment that
		/// no longer passes, then queues layout, navigation and notification updates. The selection
		/// is copied with ToList so items can be removed while iterating.
		/// </summary>
		public void RefreshFilter() {
			UpdateFilterTimeStamp();
			foreach(var item in SelectedAppointments.ToList())
				if(!FilterAppointmentItem(item))
					SelectedAppointments.Remove(item);
			ActionQueue.EnqueueChangeActions(
				SchedulerChangeActions.RaiseVisibleIntervalsChanged |
				SchedulerChangeActions.UpdateLayoutAppointments |
				SchedulerChangeActions.ClearLayoutAppointments |
				SchedulerChangeActions.UpdateNavigationButtons |
				SchedulerChangeActions.UpdateCellSelection |
				SchedulerChangeActions.RaiseAppointmentDatesChanged |
				SchedulerChangeActions.RaiseAppointmentsUpdated);
		}

		/// <summary>
		/// Uses the cached result when the item was filtered after the last refresh stamp.
		/// Otherwise the predicate, if any, sets the default, FilterAppointment handlers may
		/// override it, and the result is stored with a new stamp. Example: refresh at T1 and
		/// filter at T2 gives a cached result; RefreshFilter at T3 is later than T2, so the item is
		/// evaluated again. Equal stamps also cause re-evaluation because the test is strictly
		/// greater.
		/// </summary>
		internal bool FilterAppointmentItem(AppointmentItem appointment) {
			if(appointment.filterTimeStamp > refreshAppointmentFilterTimeStamp)
				return appointment.visible;
			var e = new FilterAppointmentEventArgs(this, ActiveView, appointment);
			if(appointmentsPredicate != null)
				e.Visible = appointmentsPredicate(appointment);
			RaiseFilterAppointment(e);
			appointment.filterTimeStamp = DateTime.UtcNow;
			appointment.visible = e.Visible;
			return e.Visible;
		}

		/// <summary>
		/// Works like FilterAppointmentItem, but uses the time-region predicate, the
		/// FilterTimeRegion event and the time-region timestamp.
		/// </summary>
		internal bool FilterTimeRegionItem(TimeRegionItem timeRegion) {
			if(timeRegion.filterTimeStamp > refreshTimeRegionFilterTimeStamp)
				return timeRegion.visible;
			var e = new FilterTimeRegionEventArgs(this, ActiveView, timeRegion);
			if(timeRegionsPredicate != null)
				e.Visible = timeRegionsPredicate(timeRegion);
			RaiseFilterTimeRegion(e);
			timeRegion.filterTimeStamp = DateTime.UtcNow;
			timeRegion.visible = e.Visible;
			return e.Visible;
		}

		/// <summary>
		/// The single-item methods below wrap their argument in a one-element array and delegate to
		/// the batch versions.
		/// </summary>
		public AppointmentItem CopyAppointment(AppointmentItem item) {
			return appointmentItems.CopyAppointment(item);
		}
		public bool AddAppointment(AppointmentItem apt) {
			return AddAppointments(new[] { apt });
		}
		public bool RemoveAppointment(AppointmentItem apt, bool showDeleteOccurrenceWindow = false) {
			return RemoveAppointments(new AppointmentItem[] { apt }, showDeleteOccurrenceWindow);
		}
		public bool RestoreAppointment(AppointmentItem apt) {
			return RestoreAppointments(new[] { apt });
		}
		public bool EditAppointment(AppointmentItem sourceApt, AppointmentItem editApt, bool showConflictsMessageBox = true) {
			return EditAppointments(new[] { sourceApt }, new[] { editApt }, showConflictsMessageBox);
		}
		/// <summary>
		/// Passes null conflicts so the overload below computes them itself.
		/// </summary>
		public bool AddAppointments(IEnumerable<AppointmentItem> appointments, bool showConflictsMessageBox = true) {
			return AddAppointments(appointments, null, showConflictsMessageBox);
		}
		/// <summary>
		/// Returns false for empty input. If any surviving appointment still conflicts, a conflicts
		/// message is shown (subject to showConflictsMessageBox) and nothing is added, so the batch
		/// is all-or-nothing.
		/// </summary>
		protected internal bool AddAppointments(IEnumerable<AppointmentItem> appointments, List<List<AppointmentItem>> currentConflicts, bool showConflictsMessageBox = true) {
			var selection = appointments.ToList();
			if(!selection.Any())
				return false;
			// Conflicts come from CalcConflicts unless the caller supplied a list, which is then
			// converted to the same shape.
			var conflicts = currentConflicts == null ? AppointmentItemOperationHelper.CalcConflicts(this, selection, selection, false) : currentConflicts.Select(x => (IList<AppointmentItem>)x).ToList();
			var addingArgs = new AppointmentAddingEventArgs(selection, conflicts);
			RaiseAppointmentAdding(addingArgs);
			if(addingArgs.Cancel) return false;
			// Handlers may cancel single appointments without cancelling the whole batch; only the
			// rest go ahead.
			selection = addingArgs.Appointments.Except(addingArgs.CanceledAppointments).ToList();
			// Conflicts are recomputed from the event arguments, so appointments that handlers
			// cancelled no longer count.
			conflicts = AppointmentItemOperationHelper.GetActualConflicts(addingArgs.Appointments, addingArgs.CanceledAppointments, addingArgs.ConflictedAppointments).ToList();
			if(!selection.Any())
				return false;
			if(conflicts.Any(x => x.Any())) {
				ShowMessageConflicts(showConflictsMessageBox);
				return false;
			}
			selection.ForEach(x => AppointmentItems.Add(x));
			var addedArgs = new AppointmentAddedEventArgs(selection);
			RaiseAppointmentAdded(addedArgs);
			return true;
		}
		/// <summary>
		/// Deleted occurrences in the input are restored rather than removed, and that result is
		/// returned when nothing else remains. A cancelled AppointmentRemoving returns false even
		/// if a restore already succeeded.
		/// </summary>
		public bool RemoveAppointments(IEnumerable<AppointmentItem> appointments, bool showDeleteOccurrenceWindow = false) {
			var selection = appointments.ToList();
			var deletedOccurrences = selection.Where(x => x.Type == AppointmentType.DeletedOccurrence).ToList();
			selection = selection.Except(deletedOccurrences).ToList();
			var success = RestoreAppointments(deletedOccurrences);
			if(showDeleteOccurrenceWindow)
				selection = CollectAppointmentsToRemove(selection).ToList();
			// Drops each appointment whose per-item delete check reports cancellation before the
			// batch event is raised.
			selection = selection.Where(x => !BeforeAppointmentItemDeleteCanceled(x)).ToList();
			if(!selection.Any())
				return success;
			var removingArgs = new AppointmentRemovingEventArgs(selection);
			RaiseAppointmentRemoving(removingArgs);
			if(removingArgs.Cancel) return false;
			selection = removingArgs.Appointments.Except(removingArgs.CanceledAppointments).ToList();
			if(!selection.Any())
				return false;
			// Normal appointments are removed, patterns are removed with their exceptions, and
			// occurrences or changed occurrences are marked as deleted occurrences and stay in the
			// collection. Other types are left unchanged.
			foreach(var item in selection)
				if(item.Type == AppointmentType.Normal)
					AppointmentItems.Remove(item);
				else if(item.Type == AppointmentType.Pattern) {
					// The exception list is built while the pattern is still in the collection;
					// each exception is then removed only if its own delete check is not
					// cancelled.
					var exceptions = GetExceptions(item).ToList();
					AppointmentItems.Remove(item);
					exceptions.ForEach(x => { 
						if(!BeforeAppointmentItemDeleteCanceled(x))
							AppointmentItems.Remove(x); 
					});
				} else if(item.Type == AppointmentType.Occurrence || item.Type == AppointmentType.ChangedOccurrence)
					item.Type = AppointmentType.DeletedOccurrence;
			// AppointmentRemoved receives the whole surviving selection, including occurrences
			// that were only marked as deleted.
			var removedArgs = new AppointmentRemovedEventArgs(selection);
			RaiseAppointmentRemoved(removedArgs);
			return true;
		}
	}
}
