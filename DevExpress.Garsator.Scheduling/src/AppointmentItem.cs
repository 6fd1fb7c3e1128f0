/*
 * Represents a scheduler appointment whose fields can be two-way bound to a source object, and
 * keeps its reminders in a collection that is mirrored by the single Reminder property. Bind wires
 * each mapped field through one binder, and later edits are pushed back with UpdateSource.
 * Reminder collection changes initialize or uninitialize items, point Reminder at the first item,
 * push "Reminders" to the source and fill in missing alert times. Start and End go through
 * coercion hooks that snap to whole days while AllDay is set and remember the requested values so
 * that turning AllDay off restores them. Static helpers copy and compare appointments, and the
 * legacy members at the end delegate to the owning Scheduler, returning null or false when there
 * is none.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm.Native;
using DevExpress.Utils.Serializing;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Printing.Native;
using DevExpress.Garsator.Scheduling;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Native;
using DevExpress.Garsator.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Serialization;
using DevExpress.XtraScheduler.Xml;
using SD = System.Drawing;

namespace DevExpress.Garsator.Scheduling {
    public class AppointmentItem : SchedulerItemBase {
        /// <summary>
        /// Both settings are read through Scheduler.AppointmentItems, so they need Scheduler to be
        /// set whenever the base class reads them.
        /// </summary>
        protected override DateTimeSavingMode DateTimeSavingMode { get { return Scheduler.AppointmentItems.DateTimeSavingMode; } }
        protected override bool ResourceSharing { get { return Scheduler.AppointmentItems.ResourceSharing; } }
        /// <summary>
        /// Narrows the base mappings with a cast, so the base must hold an AppointmentMappings
        /// instance or the cast throws.
        /// </summary>
        internal AppointmentMappings Mappings { get { return (AppointmentMappings)base.Mappings; } }
        #region Source
        /// <summary>
        /// Created by Bind and disposed and cleared by UnBind. While it is null, UpdateSource does
        /// nothing, so edits made before binding or after unbinding are not written to
        /// SourceObject.
        /// </summary>
        IDataBinder<AppointmentItem> binder;
        protected override void Bind() {
            // Binding needs the time zone engine to exist first; without it the call fails
            // immediately.
            if (timeZoneEngine == null)
                throw new InvalidOperationException();
            binder = DataBinder.New<AppointmentItem>(this, SourceObject, false, false);
            // Target updates stay suppressed while every mapping is wired, and are restored only
            // after BindCore has added the base bindings.
            binder.SuppressTargetUpdates();
            // Each field is bound only when its mapping is non-null; unmapped fields keep their
            // in-memory values.
            if (Mappings.Type != null)
                MappingsHelper.BindAppointmentType(this, binder);
            if (Mappings.AllDay != null)
                MappingsHelper.BindBoolean(this, binder, "AllDay", x => x.Mappings.AllDay, x => x.AllDay, (x, v) => x.AllDay = v);
            if (Mappings.Subject != null)
                MappingsHelper.BindString(this, binder, "Subject", x => x.Mappings.Subject, x => x.Subject, (x, v) => x.Subject = v);
            if (Mappings.Location != null)
                MappingsHelper.BindString(this, binder, "Location", x => x.Mappings.Location, x => x.Location, (x, v) => x.Location = v);
            if (Mappings.Description != null)
                MappingsHelper.BindString(this, binder, "Description", x => x.Mappings.Description, x => x.Description, (x, v) => x.Description = v);
            if (Mappings.LabelId != null)
                MappingsHelper.BindObject(this, binder, "LabelId", x => x.Mappings.LabelId, x => x.LabelId, (x, v) => x.LabelId = v);
            if (Mappings.StatusId != null)
                MappingsHelper.BindObject(this, binder, "StatusId", x => x.Mappings.StatusId, x => x.StatusId, (x, v) => x.StatusId = v);
            if (Mappings.Reminder != null)
                MappingsHelper.BindAppointmentReminders(this, binder);
            BindCore(binder);
            binder.RestoreTargetUpdates();
        }
        protected override void UnBind() {
            if (binder != null) {
                binder.Dispose();
                binder = null;
            }
        }
        protected override void UpdateSource(string boundProperty) {
            if (binder != null)
                binder.UpdateSource(boundProperty);
        }
        #endregion
        AppointmentType type;
        bool allDay;
        string subject;
        string location;
        string description;
        object labelId;
        object statusId;
        ReminderItem reminder;
        DXObservableCollection<ReminderItem> reminders;
        /// <summary>
        /// Inserting a reminder that is already present returns without calling the base, so no
        /// CollectionChanged is raised and the item is not initialized twice.
        /// </summary>
        private class RemindersCollection : DXObservableCollection<ReminderItem> {
            public RemindersCollection() : base(DisplayMode.Immediate) { }
            protected override void InsertItem(int index, ReminderItem item) {
                if (Contains(item))
                    return;
                base.InsertItem(index, item);
            }
        }
        /// <summary>
        /// Hold the last Start and End requested before all-day coercion, so CoerceStart() and
        /// CoerceEnd() can reapply them when AllDay changes.
        /// </summary>
        DateTime originalStart;
        DateTime originalEnd;
        public AppointmentItem() : this(AppointmentType.Normal) { }
        public AppointmentItem(AppointmentType type) {
            Type = type;
            reminders = new RemindersCollection();
            reminders.CollectionChanged += OnRemindersCollectionChanged;
            reminders.BeforeClear += OnRemindersBeforeClear;
            // Written to the fields directly, so the boxed zero defaults raise no change
            // notification and no source update.
            labelId = 0;
            statusId = 0;
        }
        internal override void Init(SchedulerControl scheduler) {
            base.Init(scheduler);
            // Reminders are initialized only after the base has attached the scheduler, so each
            // reminder sees the same scheduler as its appointment.
            Reminders.ForEach(x => x.Init(scheduler, this), false);
        }
        internal override void UnInit() {
            base.UnInit();
            Reminders.ForEach(x => x.UnInit(), false);
        }
        protected override bool IsItemBase { get { return IsBase; } }
        internal override bool IsPattern { get { return Type == AppointmentType.Pattern; } }
        internal override bool IsNormal { get { return Type == AppointmentType.Normal; } }
        internal override bool IsDeletedOccurrence { get { return Type == AppointmentType.DeletedOccurrence; } }
        internal override bool IsChangedOccurrence { get { return Type == AppointmentType.ChangedOccurrence; } }
        internal override bool IsRegularOccurrence { get { return Type == AppointmentType.Occurrence; } }
        public AppointmentType Type { get { return type; } set { SetProperty(ref type, value, "Type", OnTypeChanged); } }
        public bool AllDay { get { return allDay; } set { SetProperty(ref allDay, value, "AllDay", OnAllDayChanged); } }
        public string Subject { get { return subject; } set { SetProperty(ref subject, value, "Subject", null); } }
        public string Location { get { return location; } set { SetProperty(ref location, value, "Location", null); } }
        public string Description { get { return description; } set { SetProperty(ref description, value, "Description", null); } }
        public object LabelId { get { return labelId; } set { SetProperty(ref labelId, value, "LabelId", null); } }
        public object StatusId { get { return statusId; } set { SetProperty(ref statusId, value, "StatusId", null); } }
        public ReminderItem Reminder { get { return reminder; } set { SetProperty(ref reminder, value, "Reminder", OnReminderChanged); } }
        public DXObservableCollection<ReminderItem> Reminders { get { return reminders; } }
        public bool HasReminder { get { return Reminder != null; } }
        /// <summary>
        /// True when both ends fall on the same date, or when the appointment is shorter than a day
        /// and ends exactly at the next midnight. For example, 22:00 to the following 00:00 has
        /// different dates but lasts 2 hours and ends at Start.Date plus one day, so it counts as
        /// the same day.
        /// </summary>
        public bool SameDay { get { return Start.Date == End.Date || (Duration < DateTimeHelper.DaySpan && End == (Start.Date + DateTimeHelper.DaySpan)); } }
        public bool LongerThanADay { get { return Duration >= DateTimeHelper.DaySpan; } }
        /// <summary>
        /// Every type except Normal counts as recurring, including Pattern and both exception
        /// kinds.
        /// </summary>
        public bool IsRecurring { get { return Type != AppointmentType.Normal; } }
        public bool IsException { get { return Type == AppointmentType.ChangedOccurrence || Type == AppointmentType.DeletedOccurrence; } }
        public bool IsBase { get { return Type == AppointmentType.Pattern || Type == AppointmentType.Normal; } }
        public bool IsOccurrence { get { return Type == AppointmentType.Occurrence || IsException; } }
        public event EventHandler RemindersChanged;
        /// <summary>
        /// Compares by position and only on TimeBeforeStart and AlertTime, so the same reminders in
        /// a different order are not equal. The argument is enumerated once through ToList.
        /// </summary>
        internal bool RemindersEqual(IEnumerable<ReminderItem> reminders) {
            List<ReminderItem> collection = reminders.ToList();
            if (collection.Count != Reminders.Count)
                return false;
            for (int i = 0; i < Reminders.Count; i++) {
                ReminderItem r1 = Reminders[i];
                ReminderItem r2 = collection[i];
                if (r1.TimeBeforeStart != r2.TimeBeforeStart || r1.AlertTime != r2.AlertTime)
                    return false;
            }
            return true;
        }
        public ReminderItem CreateNewReminder() {
            // Assigning Reminder runs OnReminderChanged, which hands the new item and the
            // Reminders collection to SyncCollectionOnSingleItemChanged.
            return Reminder = new ReminderItem();
        }
        public void RestoreOccurrence() {
            // Only exceptions go back to a plain occurrence; Normal, Pattern and Occurrence items
            // are left unchanged.
            if (Type == AppointmentType.ChangedOccurrence || Type == AppointmentType.DeletedOccurrence)
                Type = AppointmentType.Occurrence;
        }
        public void SetPatternReference(AppointmentItem pattern, int recurrenceIndex) {
            // A null pattern clears the recurrence info; otherwise a reference is built from the
            // pattern's RecurrenceInfoId and the given index.
            if (pattern == null)
                SetRecurrenceInfoCore(null, true, true);
            else
                SetRecurrenceInfoCore(new PatternReference(pattern.RecurrenceInfoId, recurrenceIndex), true, true);
        }
        public void SetRecurrenceInfo(IRecurrenceInfo recurrenceInfo) {
            SetRecurrenceInfoCore(recurrenceInfo, true, true);
        }
        internal void SetReminders(IList<ReminderItem> value) {
            // Skipping equal lists avoids a collection rebuild and the change events and source
            // update that would follow it.
            if (RemindersEqual(value))
                return;
            SetCollectionProperty(reminders, value);
        }
        internal void CopyReminders(AppointmentItem source) {
            if (source.reminders != null) {
                // Clones are taken before Clear, so copying from this item itself still has its
                // reminders to clone. Each clone is bound to this appointment.
                var clones = source.reminders.Select(r => r.Clone(this)).ToList();
                reminders.Clear();
                reminders.AddRange(clones);
            } else
                reminders.Clear();
        }
        void UpdateReminder(ReminderItem reminder, RemindersController controller) {
            // Only an unset alert time (DateTime.MinValue) is computed from the scheduler's client
            // time; alert times that are already set are kept.
            if (reminder.AlertTime == DateTime.MinValue)
                controller.UpdateAlertTime(this, reminder, Scheduler.GetClientTime());
        }
        void UpdateReminders() {
            // Without a scheduler there is no reminders controller, so alert times stay unset
            // until a later update.
            if (Scheduler != null) {
                var remindersController = Scheduler.AppointmentItems.RemindersController;
                foreach (ReminderItem reminder in Reminders)
                    UpdateReminder(reminder, remindersController);
            }
        }
        void CoerceStart() {
            // Reassigning the stored value makes the Start setter run coercion again under the
            // current AllDay value.
            Start = originalStart;
        }
        void CoerceEnd() {
            End = originalEnd;
        }
        protected override DateTime CoerceStart(DateTime value) {
            originalStart = value;
            // Example: with AllDay set, 14:30 becomes midnight of the same day, while
            // originalStart keeps 14:30.
            return AllDay ? value.Date : value;
        }
        /// <summary>
        /// End is first clamped to be no earlier than Start. With AllDay, it is rounded up to the
        /// next midnight unless it is already midnight, and if it then equals Start it is pushed
        /// one more day. So Start at day D 00:00 with End at D 15:00 gives D+1 00:00, and End equal
        /// to Start also gives D+1 00:00.
        /// </summary>
        protected override DateTime CoerceEnd(DateTime value) {
            originalEnd = value;
            DateTime actualValue = Start > value ? Start : value;
            if (AllDay) {
                actualValue = actualValue.Date < actualValue ? actualValue.Date.AddDays(1) : actualValue.Date;
                if (Start == actualValue)
                    actualValue = actualValue.AddDays(1);
            }
            return actualValue;
        }
        void OnAllDayChanged() {
            // Start is re-coerced before End because CoerceEnd compares against the new Start. The
            // lock lets both change before UpdateInterval recomputes the interval once.
            LockStartEndInterval();
            CoerceStart();
            CoerceEnd();
            UnlockStartEndInterval();
            UpdateInterval();
        }
        /// <summary>
        /// Set while the collection handler assigns Reminder, so OnReminderChanged does not push
        /// that value back into the collection it came from.
        /// </summary>
        bool lockOnReminderChanged;
        void OnReminderChanged() {
            if (lockOnReminderChanged)
                return;
            SyncCollectionOnSingleItemChanged(Reminder, Reminders);
        }
        void OnRemindersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Removed reminders lose the PropertyChanged handler and their scheduler link, and
            // added ones gain both, so only current items report changes.
            if (e.OldItems != null)
                foreach (ReminderItem item in e.OldItems) {
                    UnsubscribeReminder(item);
                    item.UnInit();
                }
            if (e.NewItems != null)
                foreach (ReminderItem item in e.NewItems) {
                    SubscribeReminder(item);
                    item.Init(Scheduler, this);
                }
            lockOnReminderChanged = true;
            // Reminder always mirrors the first item, or null once the collection is empty.
            Reminder = Reminders.FirstOrDefault();
            lockOnReminderChanged = false;
            // The source is updated before RemindersChanged is raised, so handlers see the source
            // already holding the new list.
            UpdateSource("Reminders");
            if (RemindersChanged != null)
                RemindersChanged(this, e);
            UpdateHasReminder();
            UpdateReminders();
        }
        /// <summary>
        /// Runs before Clear, while the items are still in the collection, so each one can be
        /// unsubscribed and uninitialized.
        /// </summary>
        void OnRemindersBeforeClear(object sender, EventArgs e) {
            foreach (ReminderItem item in Reminders) {
                UnsubscribeReminder(item);
                item.UnInit();
            }
        }
        void SubscribeReminder(ReminderItem item) {
            item.PropertyChanged += OnReminderPropertyChanged;
        }
        void UnsubscribeReminder(ReminderItem item) {
            item.PropertyChanged -= OnReminderPropertyChanged;
        }
        void OnReminderPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Any change inside a reminder is reported as a change of Reminder, and its alert time
            // is refreshed if it is still unset.
            RaisePropertyChanged("Reminder", Reminder);
            if (Scheduler != null) {
                var remindersController = Scheduler.AppointmentItems.RemindersController;
                UpdateReminder((ReminderItem)sender, remindersController);
            }
            UpdateSource("Reminders");
        }
        void UpdateHasReminder() {
            RaisePropertyChanged("HasReminder", null);
        }
        /// <summary>
        /// Copies content from source to target. Exceptions never pass on recurrence info. When a
        /// Pattern is copied onto a non-pattern target, the type and a copy of the recurrence info
        /// are applied together through SetPatternType, and the later recurrence copy is skipped so
        /// it is not set twice.
        /// </summary>
        internal static void CopyProperties(AppointmentItem source, AppointmentItem target, bool copyType, bool copyTime, bool copyRecurrenceInfo, bool copyReminders) {
            if (source.Type == AppointmentType.ChangedOccurrence || source.Type == AppointmentType.DeletedOccurrence)
                copyRecurrenceInfo = false;
            if (copyType) {
                bool seriesPromotion = (source.Type == AppointmentType.Pattern) && !(target.Type == AppointmentType.Pattern);
                if (copyRecurrenceInfo && seriesPromotion) {
                    target.SetPatternType(() => target.Type = AppointmentType.Pattern, CopyRecurrenceInfo(source.RecurrenceInfo));
                    copyRecurrenceInfo = false;
                } else {
                    target.Type = source.Type;
                }
            }
            target.Subject = source.Subject;
            target.Location = source.Location;
            target.Description = source.Description;
            target.LabelId = source.LabelId;
            target.StatusId = source.StatusId;
            target.SetResourceIds(source.ResourceIds);
            if (copyTime) {
                // AllDay is assigned before Start and End so coercion uses the source's all-day
                // mode, and Start comes before End because CoerceEnd clamps to Start.
                target.AllDay = source.AllDay;
                target.Start = source.Start;
                target.End = source.End;
                target.TimeZoneId = source.TimeZoneId;
            }
            if (copyRecurrenceInfo)
                target.SetRecurrenceInfoCore(CopyRecurrenceInfo(source.RecurrenceInfo), true, true);
            if (copyReminders)
                CopyReminders(source, target);
            // While the source tracker is active, only changed custom fields are copied; otherwise
            // every property is copied.
            foreach (string name in source.CustomFields.Tracker.IsActive ? source.CustomFields.Tracker.Changes : source.CustomFields.Properties)
                target.CustomFields[name] = source.CustomFields[name];
        }
        /// <summary>
        /// Reuses target reminders by position, cloning only extra source items, then trims the
        /// surplus. Source 1 and target 3: index 0 is updated and RemoveRange(1, 2) drops the rest.
        /// Source 3 and target 1: index 0 is updated, two clones are added, and RemoveRange(3, 0)
        /// removes nothing.
        /// </summary>
        static void CopyReminders(AppointmentItem source, AppointmentItem target) {
            for (int i = 0; i < source.Reminders.Count; i++)
                if (i < target.Reminders.Count) {
                    target.Reminders[i].AlertTime = source.Reminders[i].AlertTime;
                    target.Reminders[i].TimeBeforeStart = source.Reminders[i].TimeBeforeStart;
                } else {
                    target.Reminders.Add(source.Reminders[i].Clone(target));
                }
            target.Reminders.RemoveRange(source.Reminders.Count, target.Reminders.Count - source.Reminders.Count);
        }
        internal AppointmentItem Clone(bool copyType = true, bool copyTime = true, bool copyRecurrenceInfo = true, bool copyReminders = true) {
            // The clone starts without a scheduler or a source binding; every copy option defaults
            // to true.
            AppointmentItem result = new AppointmentItem();
            CopyProperties(this, result, copyType, copyTime, copyRecurrenceInfo, copyReminders);
            return result;
        }
        /// <summary>
        /// The IDs are compared with object.Equals because they are boxed, so two separately boxed
        /// zeros still match. checkRecurrence set to false skips only the recurrence check;
        /// reminders and custom fields are always compared.
        /// </summary>
        internal static bool AppointmentsEqual(AppointmentItem x, AppointmentItem y, bool checkRecurrence = true) {
            return x.Type == y.Type
                && x.Subject == y.Subject
                && x.Location == y.Location
                && x.Description == y.Description
                && Equals(x.LabelId, y.LabelId)
                && Equals(x.StatusId, y.StatusId)
                && x.ResourcesEqual(y.ResourceIds)
                && x.AllDay == y.AllDay
                && x.Start == y.Start
                && x.End == y.End
                && x.TimeZoneId == y.TimeZoneId
                && (!checkRecurrence || x.RecurrenceInfoEqual(y.RecurrenceInfo))
                && x.RemindersEqual(y.Reminders)
                && x.CustomFields.SequenceEqual(y.CustomFields);
        }
        static T GetFlag<T>(bool value, T flag) {
            return value ? flag : default(T);
        }
        #region Obsolete API
        [Obsolete("", true), EditorBrowsable(EditorBrowsableState.Never)]
        internal IRecurrenceChain RecurrenceChain { get { return null; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsDisposed { get { return Scheduler == null; } }
        [
        Obsolete("Use the following API instead: appointmentItem.SetPatternReference(AppointmentItem pattern, int recurrenceIndex)", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public void SetExceptionRecurrenceIndex(int index) {
            // Keeps the current RecurrenceInfoId and changes only the occurrence index.
            base.SetPatternReference(RecurrenceInfoId, index);
        }
        [
        Obsolete("Use the following API instead: appointmentItem.SetPatternReference(AppointmentItem pattern, int recurrenceIndex)", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public void SetExceptionRecurrencePattern(AppointmentItem pattern) {
            // Switches to the new pattern but keeps the current RecurrenceIndex.
            SetPatternReference(pattern, RecurrenceIndex);
        }
        [
        Obsolete("Use the following API instead: scheduler.GetExceptions(AppointmentItem pattern).Count() > 0", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public bool HasExceptions {
            get {
                // A detached appointment reports no exceptions instead of querying.
                if (Scheduler == null)
                    return false;
                IEnumerable<AppointmentItem> exceptions = Scheduler.GetExceptions(this);
                return exceptions != null && exceptions.Count() > 0;
            }
        }
        [
        Obsolete("Use the following API instead: scheduler.GetPattern(AppointmentItem occurrenceOrException)", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public AppointmentItem RecurrencePattern {
            get {
                if (Scheduler != null)
                    return Scheduler.GetPattern(this);
                return null;
            }
        }
        [
        Obsolete("Use the following API instead: scheduler.GetOccurrenceOrException(pattern, recurrenceIndex: 0).Type = AppointmentType.ChangedOccurrence;", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public AppointmentItem CreateException(AppointmentType type, int recurrenceIndex) {
            // A detached pattern produces a new item with time and content copied but no type,
            // recurrence or reminders, then sets the requested type and points it at this pattern
            // and index. An attached pattern instead changes the type of the scheduler's existing
            // occurrence or exception in place.
            if (Scheduler == null) {
                var result = new AppointmentItem();
                CopyProperties(this, result, false, true, false, false);
                result.Type = type;
                result.SetPatternReference(this, recurrenceIndex);
                return result;
            }
            var exception = Scheduler.GetOccurrenceOrException(this, recurrenceIndex);
            exception.Type = type;
            return exception;
        }
        [
        Obsolete("Use the following API instead: scheduler.GetExceptions(AppointmentItem pattern)", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public IEnumerable<AppointmentItem> GetExceptions() {
            if (Scheduler != null)
                return Scheduler.GetExceptions(this);
            return null;
        }
        [
        Obsolete("Use the following API instead: scheduler.GetOccurrenceOrException(AppointmentItem pattern, int recurrenceIndex)", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public AppointmentItem GetOccurrence(int recurrenceIndex) {
            if (Scheduler != null)
                return Scheduler.GetOccurrenceOrException(this, recurrenceIndex);
            return null;
        }
        [
        Obsolete("Use the following API instead: scheduler.GetOccurrenceOrException(AppointmentItem pattern, int recurrenceIndex)", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public AppointmentItem FindException(int recurrenceIndex) {
            if (Scheduler != null)
                return Scheduler.GetOccurrenceOrException(this, recurrenceIndex);
            return null;
        }
        [
        Obsolete("Use the following API instead: var exceptions = scheduler.GetExceptions(appointment).ToList().ForEach(x => scheduler.AppointmentItems.Remove(x))", false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public void DeleteExceptions() {
            if (Scheduler == null)
                return;
            // The exceptions are materialized into a list first, so removing them does not change
            // the sequence being enumerated.
            Scheduler.GetExceptions(this).ToList().ForEach(x => Scheduler.AppointmentItems.Remove(x));
        }
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public void Assign(AppointmentItem src) {
            // Copies content, time and custom fields, but keeps this item's own type, recurrence
            // info and reminders.
            CopyProperties(src, this, false, true, false, false);
        }
        #endregion
    }
}
