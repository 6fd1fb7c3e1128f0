/*
 * Public operations of the scheduler control: restoring and editing appointments, removing and
 * restoring time regions, queries for appointments, time regions, recurrence series and items by
 * id or source object, reminder commands, hit testing, the in-place editor, data refresh and
 * dialog windows. Appointment edits and restores share one path. Conflicts between the current and
 * proposed items are computed, and a cancellable "-ing" event is raised whose handlers may cancel
 * single items. The remaining conflicts are then recomputed, and the operation aborts, optionally
 * with a warning, if any remain. Otherwise the change is applied and the "-ed" event is raised.
 * Most queries delegate to the tree, pattern or reminders controllers of the item collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;

namespace DevExpress.Garsator.Scheduling {
    public partial class SchedulerControl : SchedulerControlBase, ITimeZoneHost, IAppointmentFlyoutProvider {
        /// <summary>
        /// Returns true only when at least one appointment was actually turned back into a plain
        /// occurrence; every abort path returns false without changing any item.
        /// </summary>
        public bool RestoreAppointments(IEnumerable<AppointmentItem> appointments) {
            var list = appointments.ToList();
            // Only exceptions can be restored; a single item of any other type makes the whole
            // call throw before any event is raised.
            if (list.Any(x => x.Type != AppointmentType.ChangedOccurrence && x.Type != AppointmentType.DeletedOccurrence)) {
                throw new InvalidOperationException();
            }
            // Each deleted occurrence goes through the before-delete event, and one whose handler
            // sets Cancel is dropped; changed occurrences are always kept. For example, two
            // deleted occurrences where one handler cancels leave one item.
            list = list.Where(x => x.Type == AppointmentType.ChangedOccurrence || !BeforeAppointmentItemDeleteCanceled(x)).ToList();
            if (!list.Any())
                return false;
            // Conflicts are checked against clones that show how each item would look once
            // restored, not against the items in their current state.
            var conflictedGroups = AppointmentItemOperationHelper.CalcConflicts(this, list, CreateRestoredClones(list), false);
            var e = new AppointmentRestoringEventArgs(list, conflictedGroups);
            RaiseAppointmentRestoring(e);
            if (e.Cancel)
                return false;
            // Handlers may cancel single appointments through CanceledAppointments; conflicts are
            // then recomputed from the handler-visible ConflictedAppointments so groups tied to
            // canceled items no longer count.
            list = e.Appointments.Except(e.CanceledAppointments).ToList();
            conflictedGroups = AppointmentItemOperationHelper.GetActualConflicts(e.Appointments, e.CanceledAppointments, e.ConflictedAppointments).ToList();
            if (!list.Any())
                return false;
            // Any non-empty conflict group aborts the whole restore after the warning, so a
            // partial restore never happens.
            if (conflictedGroups.Any(x => x.Any())) {
                ShowMessageConflicts();
                return false;
            }
            // Restoring is done only by changing the type; the restored event receives the list
            // after this change.
            foreach (var appt in list) {
                appt.Type = AppointmentType.Occurrence;
            }
            var ea = new AppointmentRestoredEventArgs(list);
            RaiseAppointmentRestored(ea);
            return true;
        }
        /// <summary>
        /// The clones keep the recurrence id and index so each stays tied to the same slot of its
        /// series. RestorePropertiesOfException is applied to the clones, so the items passed in
        /// are left untouched.
        /// </summary>
        List<AppointmentItem> CreateRestoredClones(List<AppointmentItem> apts) {
            List<AppointmentItem> clones = new List<AppointmentItem>();
            foreach (var item in apts) {
                var clone = item.Clone(true, true, true, true);
                clone.RecurrenceInfoId = item.RecurrenceInfoId;
                clone.RecurrenceIndex = item.RecurrenceIndex;
                clone.Type = AppointmentType.Occurrence;
                AppointmentItems.RestorePropertiesOfException(clone, false);
                clones.Add(clone);
            }
            return clones;
        }
        /// <summary>
        /// Reports success as whether the internal overload returned any appointments, which
        /// happens only when the edit was applied.
        /// </summary>
        public bool EditAppointments(IEnumerable<AppointmentItem> sourceAppointments, IEnumerable<AppointmentItem> editAppointments, bool showConflictsMessageBox = true) {
            return EditAppointments(sourceAppointments, editAppointments, null, showConflictsMessageBox).Any();
        }
        /// <summary>
        /// Copies each edit item onto the source item at the same position. A non-null
        /// currentConflicts replaces the conflict calculation with the caller's groups. Returns the
        /// source list on success, otherwise an empty list.
        /// </summary>
        protected internal List<AppointmentItem> EditAppointments(IEnumerable<AppointmentItem> sourceAppointments, IEnumerable<AppointmentItem> editAppointments, List<List<AppointmentItem>> currentConflicts, bool showConflictsMessageBox = true) {
            var source = sourceAppointments.ToList();
            var edit = editAppointments.ToList();
            if (!source.Any() && !edit.Any())
                return new List<AppointmentItem>();
            // Pairing is positional, so the counts must match; a mismatch throws before any event
            // is raised.
            if (source.Count != edit.Count) {
                throw new InvalidOperationException();
            }
            for (int i = 0; i < source.Count; i++) {
                // Each edit copy takes the id of its source so conflict checks and event handlers
                // treat the pair as the same appointment, e.g. edit[2] gets source[2].Id.
                edit[i].Id = source[i].Id;
            }
            var conflictedGroups = currentConflicts == null ? AppointmentItemOperationHelper.CalcConflicts(this, source, edit, false) : currentConflicts.Select(x => (IList<AppointmentItem>)x).ToList();
            var ea = new AppointmentEditingEventArgs(source, edit, conflictedGroups);
            RaiseAppointmentEditing(ea);
            if (ea.Cancel) {
                return new List<AppointmentItem>();
            }
            // After the event, conflicts of edits canceled by handlers drop out, and
            // FilterActualAppointments is given the canceled list; an edit list that is empty
            // afterwards means nothing is left to apply.
            conflictedGroups = AppointmentItemOperationHelper.GetActualConflicts(edit, ea.CanceledEditAppointments, conflictedGroups).ToList();
            AppointmentItemOperationHelper.FilterActualAppointments(source, edit, ea.CanceledEditAppointments);
            if (!edit.Any())
                return new List<AppointmentItem>();
            if (conflictedGroups.Any(x => x.Any())) {
                // With showConflictsMessageBox false the warning is suppressed, but the edit is
                // still aborted.
                ShowMessageConflicts(showConflictsMessageBox);
                return new List<AppointmentItem>();
            }
            // This must run before the properties are copied: it compares each edit with its
            // still-unchanged source, and after copying the two would look equal and no exceptions
            // would be removed.
            CheckAndRemoveExceptions(source, edit);
            // Values are copied into the existing source objects rather than replacing them, so
            // the items already held by the collection carry the edit.
            for (int i = 0; i < edit.Count(); i++) {
                AppointmentItem.CopyProperties(edit[i], source[i], true, true, true, true);
            }
            var eargs = new AppointmentEditedEventArgs(source);
            RaiseAppointmentEdited(eargs);
            return source;
        }
        /// <summary>
        /// For each edited pattern whose start, duration or recurrence info differs from its
        /// source, removes all exceptions of the old pattern from AppointmentItems. Non-pattern
        /// edits and patterns with unchanged timing are skipped.
        /// </summary>
        void CheckAndRemoveExceptions(List<AppointmentItem> sourceApts, List<AppointmentItem> editApts) {
            for (int i = 0; i < editApts.Count; i++) {
                AppointmentItem apt = editApts[i];
                if (apt.Type != AppointmentType.Pattern)
                    continue;
                AppointmentItem oldApt = sourceApts[i];
                if (apt.Start == oldApt.Start && apt.Duration == oldApt.Duration && apt.RecurrenceInfoEqual(oldApt.RecurrenceInfo))
                    continue;
                var exceptions = GetExceptions(oldApt);
                if (exceptions == null)
                    continue;
                // The exceptions are copied into a list before each one is removed from the
                // collection.
                exceptions.ToList().ForEach(x => {
                    AppointmentItems.Remove(x);
                });
            }
        }
        /// <summary>
        /// Builds one copy per source, starts the custom-field tracker on the copy and then lets
        /// editAction change it. The copies go through the normal edit path with the conflict
        /// warning enabled. The trackers are stopped afterwards whether or not the edit was
        /// applied.
        /// </summary>
        internal bool EditAppointments(IEnumerable<AppointmentItem> sourceAppointments, Action<AppointmentItem> editAction) {
            var appts = sourceAppointments.Select(x => {
                var appt = new AppointmentItem();
                AppointmentItem.CopyProperties(x, appt, true, true, true, true);
                appt.CustomFields.Tracker.Start();
                editAction(appt);
                return appt;
            })
                .ToList();
            // ToList above has already run editAction for every copy before this call.
            bool result = EditAppointments(sourceAppointments, appts, true);
            appts.ForEach(x => x.CustomFields.Tracker.Stop());
            return result;
        }
        /// <summary>
        /// Shows the localized conflict warning with the application name as caption, or does
        /// nothing when the flag is false.
        /// </summary>
        void ShowMessageConflicts(bool showConflictsMessageBox = true) {
            if(showConflictsMessageBox)
                MessageBoxService.Show(SchedulerLocalizer.GetString(SchedulerStringId.Msg_Conflict), GarsatorSchedulerUtils.GetApplicationName(), MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        /// <summary>
        /// Raises the cancellable before-delete event for one appointment and reports whether a
        /// handler set Cancel.
        /// </summary>
        bool BeforeAppointmentItemDeleteCanceled(AppointmentItem appointment) {
            AppointmentItemCancelEventArgs e = new AppointmentItemCancelEventArgs(appointment);
            RaiseBeforeAppointmentItemDelete(e);
            return e.Cancel;
        }
        /// <summary>
        /// Decides which items to delete; deleted occurrences in the input throw at once. Normal
        /// appointments and patterns go straight into the result. For an occurrence or changed
        /// occurrence the delete-occurrence window is shown. An answer of true adds the pattern,
        /// false adds the occurrence and records its pattern, and null records the pattern without
        /// adding anything.
        /// </summary>
        IEnumerable<AppointmentItem> CollectAppointmentsToRemove(IEnumerable<AppointmentItem> appointmentsToRemove) {
            List<AppointmentItem> exceptionsToDelete = new List<AppointmentItem>();
            List<AppointmentItem> result = new List<AppointmentItem>();
            if (appointmentsToRemove.Any(x => x.Type == AppointmentType.DeletedOccurrence)) {
                throw new Exception();
            }
            foreach (var item in appointmentsToRemove) {
                switch (item.Type) {
                    case AppointmentType.Normal:
                        result.Add(item);
                        break;
                    case AppointmentType.Pattern:
                        if (!exceptionsToDelete.Contains(item)) {
                            result.Add(item);
                        }
                        break;
                    case AppointmentType.Occurrence:
                    case AppointmentType.ChangedOccurrence:
                        var pattern = GetPattern(item);
                        // continue here moves to the next input item; no window is shown when the
                        // pattern is already in the result or itself in the input, since it will
                        // be deleted anyway.
                        if (result.Contains(pattern) || appointmentsToRemove.Contains(pattern))
                            continue;
                        var answer = this.WindowsBehavior.ShowDeleteOccurrenceWindow(item);
                        if (!answer.HasValue) {
                            exceptionsToDelete.Add(pattern);
                        } else if (answer.Value) {
                            result.Add(pattern);
                        } else {
                            result.Add(item);
                            exceptionsToDelete.Add(pattern);
                        }
                        break;
                }
            } 
            return result;
        }
        /// <summary>
        /// Virtual factory so a derived control can supply its own selection controller.
        /// </summary>
        protected virtual CellSelectionController CreateCellSelectionController() {
            return new CellSelectionController(this);
        }
        /// <summary>
        /// Returns appointments in the interval. Without a resource filter the predicate is null;
        /// otherwise it is true for appointments that have none of the visible resource ids.
        /// ShowOnlyResourceAppointments is passed through in both cases.
        /// </summary>
        public List<AppointmentItem> GetAppointments(DateTimeRange interval, bool visibleResourcesOnly = true) {
            // Equal counts mean no resource is hidden, so building the id list and the predicate
            // is skipped.
            if (!visibleResourcesOnly || ResourceItems.Count == ResourceItems.VisibleResources.Count)
                return appointmentItems.TreeController.GetItems(interval, true, true, null, ShowOnlyResourceAppointments);
            IList<object> visibleResourceIds = ResourceItems.VisibleResources.Select(x => x.Id).ToList();
            return appointmentItems.TreeController.GetItems(interval, true, true, x => !x.HasAtLeastOneResource(visibleResourceIds, true), ShowOnlyResourceAppointments);
        }
        /// <summary>
        /// A null id or the empty resource's id disables resource filtering; any other id gives a
        /// predicate that is true for appointments without that resource.
        /// </summary>
        public IEnumerable<AppointmentItem> GetAppointments(DateTimeRange interval, object resourceId) {
            // The comparison is by reference, as resourceId is typed object.
            if (resourceId == null || resourceId == ResourceItemEmpty.Id)
                return appointmentItems.TreeController.GetItems(interval, true, true, null, ShowOnlyResourceAppointments);
            return appointmentItems.TreeController.GetItems(interval, true, true, x => !x.HasResource(resourceId), ShowOnlyResourceAppointments);
        }
        public IEnumerable<AppointmentItem> GetOccurrencesAndExceptions(AppointmentItem pattern, DateTimeRange interval) {
            return GetOccurrencesAndExceptions(pattern.RecurrenceInfoId, interval);
        }
        /// <summary>
        /// Items of one series within the interval, looked up by recurrence id in the pattern
        /// controller.
        /// </summary>
        public IEnumerable<AppointmentItem> GetOccurrencesAndExceptions(object recurrenceInfoId, DateTimeRange interval) {
            return appointmentItems.PatternController.GetItems(recurrenceInfoId, interval);
        }
        public IEnumerable<AppointmentItem> GetExceptions(AppointmentItem pattern) {
            return GetExceptions(pattern.RecurrenceInfoId);
        }
        public IEnumerable<AppointmentItem> GetExceptions(object recurrenceInfoId) {
            return appointmentItems.PatternController.GetExceptions(recurrenceInfoId);
        }
        public AppointmentItem GetOccurrenceOrException(AppointmentItem pattern, int recurrenceIndex) {
            return GetOccurrenceOrException(pattern.RecurrenceInfoId, recurrenceIndex);
        }
        public AppointmentItem GetOccurrenceOrException(object recurrenceInfoId, int recurrenceIndex) {
            return appointmentItems.PatternController.GetItem(recurrenceInfoId, recurrenceIndex);
        }
        /// <summary>
        /// Normal appointments have no pattern and give null; a pattern is its own pattern;
        /// occurrences and exceptions are looked up by recurrence id.
        /// </summary>
        public AppointmentItem GetPattern(AppointmentItem occurrenceOrException) {
            if (occurrenceOrException.Type == AppointmentType.Normal)
                return null;
            if (occurrenceOrException.Type == AppointmentType.Pattern)
                return occurrenceOrException;
            return GetPattern(occurrenceOrException.RecurrenceInfoId);
        }
        public AppointmentItem GetPattern(object recurrenceInfoId) {
            return AppointmentItems.PatternController.GetPattern(recurrenceInfoId);
        }
        /// <summary>
        /// Same resource filtering as GetAppointments, but it passes false as the third query
        /// argument and sorts the list with SortItems before returning it.
        /// </summary>
        public IEnumerable<TimeRegionItem> GetTimeRegions(DateTimeRange interval, bool visibleResourcesOnly = true) {
            List<TimeRegionItem> list = null;
            if (!visibleResourcesOnly || ResourceItems.Count == ResourceItems.VisibleResources.Count) {
                list = timeRegionItems.TreeController.GetItems(interval, true, false, null, ShowOnlyResourceTimeRegions);
            } else {
                IList<object> visibleResourceIds = ResourceItems.VisibleResources.Select(x => x.Id).ToList();
                list = timeRegionItems.TreeController.GetItems(interval, true, false, x => !x.HasAtLeastOneResource(visibleResourceIds, true), ShowOnlyResourceTimeRegions);
            }
            timeRegionItems.SortItems(list);
            return list;
        }
        /// <summary>
        /// Single-resource variant of the query above, with the same null or empty-id rule as the
        /// appointment overload.
        /// </summary>
        public IEnumerable<TimeRegionItem> GetTimeRegions(DateTimeRange interval, object resourceId) {
            List<TimeRegionItem> list = null;
            if (resourceId == null || resourceId == ResourceItemEmpty.Id) {
                list = timeRegionItems.TreeController.GetItems(interval, true, false, null, ShowOnlyResourceTimeRegions);
            } else {
                list = timeRegionItems.TreeController.GetItems(interval, true, false, x => !x.HasResource(resourceId), ShowOnlyResourceTimeRegions);
            }
            timeRegionItems.SortItems(list);
            return list;
        }
        /// <summary>
        /// Deleted occurrences in the input are restored rather than removed. Normal regions are
        /// removed, and a pattern is removed together with its exceptions. Occurrences and changed
        /// occurrences stay in the collection and are only marked as deleted. For example, one
        /// deleted occurrence plus one normal region gives an Occurrence, a removed region and
        /// true.
        /// </summary>
        public bool RemoveTimeRegions(IEnumerable<TimeRegionItem> timeRegions) {
            var timeRegionItems = timeRegions.ToList();
            var deletedOccurrences = timeRegionItems.Where(x => x.Type == TimeRegionType.DeletedOccurrence).ToList();
            timeRegionItems = timeRegionItems.Except(deletedOccurrences).ToList();
            
            bool result = RestoreTimeRegions(deletedOccurrences);
            // With only deleted occurrences in the input, the result is whatever the restore
            // returned.
            if (!timeRegionItems.Any())
                return result;
            foreach (var tr in timeRegionItems) {
                switch(tr.Type) {
                    case TimeRegionType.Normal:
                        TimeRegionItems.Remove(tr);
                        break;
                    case TimeRegionType.Pattern:
                        // The exceptions are collected into a list before the pattern is removed.
                        var exceptions = TimeRegionItems.PatternController.GetExceptions(tr.RecurrenceInfoId).ToList();
                        TimeRegionItems.Remove(tr);
                        exceptions.ForEach(x => TimeRegionItems.Remove(x));
                        break;
                    case TimeRegionType.Occurrence:
                    case TimeRegionType.ChangedOccurrence:
                        tr.Type = TimeRegionType.DeletedOccurrence;
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts only changed or deleted occurrences and throws on any other type. An empty input
        /// returns false. Unlike appointments, no events are raised and no conflicts are checked.
        /// </summary>
        public bool RestoreTimeRegions(IEnumerable<TimeRegionItem> timeRegions) {
            var timeRegionItems = timeRegions.ToList();
            if (timeRegionItems.Any(x => x.Type != TimeRegionType.ChangedOccurrence && x.Type != TimeRegionType.DeletedOccurrence)) {
                throw new InvalidOperationException();
            }
            if (!timeRegionItems.Any())
                return false;
            foreach (var tr in timeRegionItems) {
                tr.Type = TimeRegionType.Occurrence;
            }
            return true;
        }
        /// <summary>
        /// Single-item wrappers, so the same type rules and return values apply.
        /// </summary>
        public bool RemoveTimeRegion(TimeRegionItem region) {
            return RemoveTimeRegions(new[] { region });
        }
        public bool RestoreTimeRegion(TimeRegionItem region) {
            return RestoreTimeRegions(new[] { region });
        }
        /// <summary>
        /// These lookups delegate to each collection's GetBySourceObject or GetById.
        /// </summary>
        public AppointmentItem GetAppointmentItemBySourceObject(object source) {
            return appointmentItems.GetBySourceObject(source);
        }
        public ResourceItem GetResourceItemBySourceObject(object source) {
            return resourceItems.GetBySourceObject(source);
        }
        public AppointmentLabelItem GetLabelItemBySourceObject(object source) {
            return labelItems.GetBySourceObject(source);
        }
        public AppointmentStatusItem GetStatusItemBySourceObject(object source) {
            return statusItems.GetBySourceObject(source);
        }
        public AppointmentItem GetAppointmentItemById(object id) {
            return appointmentItems.GetById(id);
        }
        public ResourceItem GetResourceItemById(object id) {
            return resourceItems.GetById(id);
        }
        public AppointmentLabelItem GetLabelItemById(object id) {
            return labelItems.GetById(id);
        }
        public AppointmentStatusItem GetStatusItemById(object id) {
            return statusItems.GetById(id);
        }
        public TimeRegionItem GetTimeRegionItemById(object id) {
            return timeRegionItems.GetById(id);
        }
        public void CheckTriggeredReminders() {
            appointmentItems.RemindersController.Update();
        }
        public void DismissReminders(AppointmentItem appointment) {
            // The reminders are copied into a list before being dismissed one by one through the
            // single-reminder overload.
            appointment.Reminders.ToList().ForEach(x => DismissReminder(x));
        }
        public void DismissReminders(IEnumerable<ReminderItem> reminders) {
            appointmentItems.RemindersController.Dismiss(reminders);
        }
        public void DismissReminder(ReminderItem reminder) {
            appointmentItems.RemindersController.Dismiss(reminder);
        }
        public void SnoozeReminder(ReminderItem reminder, TimeSpan value) {
            appointmentItems.RemindersController.Snooze(reminder, value);
        }
        public void SnoozeReminders(IEnumerable<ReminderItem> reminders, TimeSpan value) {
            appointmentItems.RemindersController.Snooze(reminders, value);
        }
        /// <summary>
        /// Handlers are taken off the previous root before it is replaced, so they are never left
        /// on an old root or attached twice; Do skips the null root on first application.
        /// </summary>
        public override void OnApplyTemplate() {
            schedulerRoot.Do(x => UnsubscribeMouseEvents(x));
            base.OnApplyTemplate();
            schedulerRoot = (FrameworkElement)GetTemplateChild(PART_Root);
            schedulerRoot.Do(x => SubscribeMouseEvents(x));
        }
        /// <summary>
        /// Must stay the mirror of UnsubscribeMouseEvents, or a template change would leave
        /// handlers attached.
        /// </summary>
        void SubscribeMouseEvents(UIElement layer) {
            MouseHandler.SubscribeMouseEvents(layer);
            layer.MouseLeave += OnSchedulerMouseLeave;
            layer.MouseEnter += OnSchedulerMouseEnter;
        }
        void UnsubscribeMouseEvents(UIElement layer) {
            MouseHandler.UnsubscribeMouseEvents(layer);
            layer.MouseLeave -= OnSchedulerMouseLeave;
            layer.MouseEnter -= OnSchedulerMouseEnter;
        }
        void OnSchedulerMouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            // The callback runs only when MouseHandler is non-null; it ignores that handler and
            // calls the control's own OnMouseEnter.
            MouseHandler.Do(x => OnMouseEnter(e));
        }
        void OnSchedulerMouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            MouseHandler.Do(x => OnMouseLeave(e));
        }
        /// <summary>
        /// Returns the first hit info that is not a time region, or null when there is no active
        /// view or nothing else is hit.
        /// </summary>
        public ISchedulerHitInfo CalcHitInfo(System.Windows.Point hitPoint) {
            var infos = CalcHitInfos(hitPoint);
            if (infos == null)
                return null;
            return infos.FirstOrDefault(x => x.HitTestType != SchedulerHitTestType.TimeRegion);
        }
        public IEnumerable<ISchedulerHitInfo> CalcHitInfos(System.Windows.Point hitPoint) {
            if (ActiveView != null) {
                return ActiveView.HitInfoBuilder.Build(this, hitPoint);
            }
            return null;
        }
        /// <summary>
        /// Returns null with several selected appointments, no active view, an agenda or list view,
        /// or visual data that is not ViewVisualData. One selected appointment is edited in place.
        /// A single container with a single selected cell opens the editor on that cell. Otherwise
        /// a new appointment is edited.
        /// </summary>
        public virtual AppointmentInplaceEditorViewModel ShowInplaceEditor() {
            if (SelectedAppointments.Count > 1 || ActiveView == null || ActiveView.Type == ViewType.AgendaView || ActiveView.Type == ViewType.ListView)
                return null;
            var viewVisualData = ActiveView?.VisualData as ViewVisualData;
            if (viewVisualData == null)
                return null;
            if (SelectedAppointments.Count == 1) {
                InplaceEditorController.ShowOnExistingAppointment(SelectedAppointments[0]);
                return InplaceEditorController.InplaceEditorViewModel;
            }
            // A null result means no selected containers, and the editor is not shown.
            var selectedContainers = viewVisualData.TryGetSelectedContainers();
            if (selectedContainers == null)
                return null;
            if (selectedContainers.IsSingle()) {
                var cp = selectedContainers.First().GetSingleSelectedCell();
                if (cp != null) {
                    InplaceEditorController.ShowOnCell(cp);
                    return InplaceEditorController.InplaceEditorViewModel;
                }
            }
            InplaceEditorController.ShowOnNewAppointment();
            return InplaceEditorController.InplaceEditorViewModel;
        }
        public void RefreshData() {
            RefreshData(RefreshDataKind.All);
        }
        /// <summary>
        /// Each flag set in kind refreshes one collection, in the order statuses, labels,
        /// resources, appointments, time regions.
        /// </summary>
        public void RefreshData(RefreshDataKind kind) {
            if (kind.HasFlag(RefreshDataKind.Statuses))
                statusItems.Refresh();
            if (kind.HasFlag(RefreshDataKind.Labels))
                labelItems.Refresh();
            if (kind.HasFlag(RefreshDataKind.Resources))
                ResourceItems.Refresh();
            if (kind.HasFlag(RefreshDataKind.Appointments))
                appointmentItems.Refresh();
            if (kind.HasFlag(RefreshDataKind.TimeRegions))
                timeRegionItems.Refresh();
        }
        public void ShowNewAppointmentWindow(bool allDay, bool recurring) {
            WindowsBehavior.ShowNewAppointmentWindow(allDay, recurring);
        }
        public void ShowAppointmentWindow(AppointmentItem appointment, bool showRecurrenceWindow) {
            WindowsBehavior.ShowAppointmentWindow(appointment, showRecurrenceWindow);
        }
        public void ShowRecurrenceWindow(AppointmentItem appointment) {
            // The window gets the series pattern, or the appointment itself when GetPattern
            // returns null for a normal one; no view model is passed.
            WindowsBehavior.ShowRecurrenceWindow((AppointmentWindowViewModel)null, GetPattern(appointment) ?? appointment);
        }
        public void ShowGotoDateWindow(DateTime date) {
            WindowsBehavior.ShowGotoDateWindow(date);
        }
        /// <summary>
        /// Does nothing without an active view or when that view has no scheduler; otherwise the
        /// date goes to the agenda view or the scheduler view base, whichever type the view has.
        /// </summary>
        internal void GoToDate(DateTime date) {
            if (ActiveView == null || ActiveView.Scheduler == null)
                return;
            (ActiveView as AgendaView)?.GoToDate(date);
            (ActiveView as SchedulerViewBase)?.GoToDate(date);
        }
        public void ShowCustomizeTimeRulerWindow(TimeRuler timeRuler) {
            WindowsBehavior.ShowCustomizeTimeRulerWindow(timeRuler);
        }
        public void ShowRemindersWindow() {
            WindowsBehavior.ShowRemindersWindow();
        }
        /// <summary>
        /// Delegates report creation to the print helper, passing this control.
        /// </summary>
        public DevExpress.XtraScheduler.Reporting.ISchedulerReport CreateEmptyReport() {
            return Reporting.SchedulerPrintHelper.CreateEmptyReport(this);
        }
    }
}
