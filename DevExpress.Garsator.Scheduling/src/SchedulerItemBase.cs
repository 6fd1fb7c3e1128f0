/*
 * Base for scheduler items that wrap a source object and keep Start, End, Duration and Interval
 * consistent. Each item also holds a recurrence pattern or a reference to one, and mirrors a
 * single ResourceId into a ResourceIds collection. Init must supply the time zone engine before
 * BindCore, which ties each non-null mapping to the source object through MappingsHelper and then
 * binds custom fields. Lockers and boolean flags break the feedback loops between the
 * Start/End/Interval handlers and between ResourceId and ResourceIds. SchedulerItemBaseMappings
 * holds the per-field mappings and requires Start and End.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Xml;
namespace DevExpress.Garsator.Scheduling {
	public abstract class SchedulerItemBase : SourceObjectContainer {
		/// <summary>
		/// A value of -1 means the item does not refer to an occurrence of a pattern. It is reset
		/// to -1 whenever a pattern or null is assigned.
		/// </summary>
		int recurrenceIndex = -1;
		internal bool visible = true;
		IDataBinder<ExpandoDictionaryObject> customFieldsBinder;
		DateTime start;
		DateTime end;
		TimeSpan duration;
		DateTimeRange interval;
		string timeZoneId;
		IRecurrenceInfo recurrenceInfo;
		object recurrenceInfoId;
		DateTime queryStart;
		DateTime queryEnd;
		DateTimeRange queryInterval;
		internal DateTime filterTimeStamp;
		object resourceId;
		DXObservableCollection<object> resourceIds;
		/// <summary>
		/// Starts true because ResourceIds starts empty. It is recomputed on every change to the
		/// collection.
		/// </summary>
		bool hasEmptyResource = true;
		SchedulerControl scheduler;
		internal TimeZoneEngine timeZoneEngine;
		/// <summary>
		/// Suppresses UpdateInterval while set, so Interval and Duration are computed once after a
		/// compound change.
		/// </summary>
		Locker updateIntervalLocker = new Locker();
		Locker startChangedLocker = new Locker();
		Locker endChangedLocker = new Locker();
		bool lockRecurrenceInfoPropertyChanged;
		bool lockOnResourceIdChanged;
		/// <summary>
		/// Non-null only while SetPatternType runs its callback. It lets InitRecurrenceInfo adopt a
		/// supplied pattern instead of creating the default one.
		/// </summary>
		IRecurrenceInfo initialReccurrenceInfo;
		protected abstract DateTimeSavingMode DateTimeSavingMode { get; }
		protected abstract bool ResourceSharing { get; }
		protected abstract void UpdateSource(string boundProperty);
		internal abstract bool IsPattern { get; }
		internal abstract bool IsNormal { get; }
		internal abstract bool IsRegularOccurrence { get; }
		protected abstract DateTime CoerceStart(DateTime value);
		protected abstract DateTime CoerceEnd(DateTime value);
		internal SchedulerItemBaseMappings Mappings { get { return (SchedulerItemBaseMappings)base.Mappings; } }
		/// <summary>
		/// The resource collection is created and subscribed to once here, so every later change
		/// flows through OnResourceIdsCollectionChanged.
		/// </summary>
		protected SchedulerItemBase()
			: base(true) {
			this.resourceIds = new DXObservableCollection<object>(1);
			ResourceIds.CollectionChanged += OnResourceIdsCollectionChanged;
		}
		protected void BindCore<T>(IDataBinder<T> binder) where T : SchedulerItemBase {
			// Init must have run first, because the date and time zone bindings depend on the time
			// zone engine.
			if (timeZoneEngine == null) {
				throw new InvalidOperationException();
			}
			if (Mappings.Id != null)
				MappingsHelper.BindObject(this, binder, "Id", x => ((SchedulerItemBase)x).Mappings.Id, x => x.Id, (x, v) => x.Id = v);
			if (Mappings.TimeZoneId != null)
				MappingsHelper.BindTimeZoneId(this, binder, DateTimeSavingMode);
			if (Mappings.Start != null)
				MappingsHelper.BindDateTime(this, binder, "Start", x => ((SchedulerItemBase)x).Mappings.Start, x => x.Start, (x, v) => x.Start = v, DateTimeSavingMode);
			if (Mappings.End != null)
				MappingsHelper.BindDateTime(this, binder, "End", x => ((SchedulerItemBase)x).Mappings.End, x => x.End, (x, v) => x.End = v, DateTimeSavingMode);
			if (Mappings.RecurrenceInfo != null)
				MappingsHelper.BindRecurrenceInfo(this, binder, DateTimeSavingMode);
			// The setter is a no-op, so query times only flow from the item to the source and
			// never back.
			if (Mappings.QueryStart != null)
				MappingsHelper.BindDateTime(this, binder, "QueryStart", x => ((SchedulerItemBase)x).Mappings.QueryStart, x => x.QueryStart, (x, v) => { }, DateTimeSavingMode);
			if (Mappings.QueryEnd != null)
				MappingsHelper.BindDateTime(this, binder, "QueryEnd", x => ((SchedulerItemBase)x).Mappings.QueryEnd, x => x.QueryEnd, (x, v) => { }, DateTimeSavingMode);
			// With resource sharing, the whole ResourceIds collection is bound. Otherwise only the
			// single ResourceId is bound.
			if (Mappings.ResourceId != null)
				if (ResourceSharing)
					MappingsHelper.BindItemResourceIds(this, binder);
				else
					MappingsHelper.BindItemResourceId(this, binder);

			this.customFieldsBinder = DataBinder.New(CustomFields, SourceObject);
			MappingsHelper.BindCustomFields(this, customFieldsBinder, Mappings);
		}
		/// <summary>
		/// Disposes the custom field binder before clearing CustomFields, so clearing is not pushed
		/// back to the source object.
		/// </summary>
		protected override void UnBind() {
			if (customFieldsBinder != null) {
				customFieldsBinder.Dispose();
				customFieldsBinder = null;
			}
			CustomFields.Clear();
		}
		protected SchedulerControl Scheduler { get { return scheduler; } }
		protected virtual bool IsItemBase { get { return true; } }
		public IRecurrenceInfo RecurrenceInfo {
			get { return recurrenceInfo; }
			set { SetProperty(ref recurrenceInfo, value, () => RecurrenceInfo, null, OnRecurrenceInfoChanged); }
		}
		internal virtual bool IsDeletedOccurrence { get { return false; } }
		internal virtual bool IsChangedOccurrence { get { return false; } }
		public DateTime Start {
			get { return start; }
			// The value is coerced before the equality check, so OnStartChanged runs only when the
			// coerced Start actually differs.
			set { SetProperty(ref start, CoerceStart(value), () => Start, OnStartChanged); }
		}
		public DateTime End {
			get { return end; }
			set { SetProperty(ref end, CoerceEnd(value), () => End, OnEndChanged); }
		}
		public TimeSpan Duration {
			get { return duration; }
			// Written only by UpdateInterval, which derives it from Start and End.
			private set { SetProperty(ref duration, value, () => Duration); }
		}
		public DateTimeRange Interval {
			get { return interval; }
			private set { SetProperty(ref interval, value, () => Interval); }
		}
		public string TimeZoneId {
			get { return timeZoneId; }
			set { SetProperty(ref timeZoneId, value, () => TimeZoneId); }
		}
		public object RecurrenceInfoId {
			get { return recurrenceInfoId; }
			protected internal set { SetProperty(ref recurrenceInfoId, value, () => RecurrenceInfoId); }
		}
		public int RecurrenceIndex {
			get { return recurrenceIndex; }
			protected internal set { SetProperty(ref recurrenceIndex, value, () => RecurrenceIndex); }
		}
		public DateTime QueryStart {
			get { return queryStart; }
			private set { SetProperty(ref queryStart, value, () => QueryStart); }
		}
		public DateTime QueryEnd {
			get { return queryEnd; }
			private set { SetProperty(ref queryEnd, value, () => QueryEnd); }
		}
		internal DateTimeRange QueryInterval {
			get { return queryInterval; }
			private set { SetProperty(ref queryInterval, value, () => QueryInterval); }
		}
		public object ResourceId {
			get { return resourceId; }
			// EmptyResourceId.Id is stored as null, which OnResourceIdChanged turns into an empty
			// ResourceIds collection.
			set { SetProperty(ref resourceId, CoerceResourceId(value), () => ResourceId, OnResourceIdChanged); }
		}
		public DXObservableCollection<object> ResourceIds {
			get { return resourceIds; }
		}
		public event EventHandler ResourceIdsChanged;
		internal virtual void Init(SchedulerControl scheduler) {
			this.scheduler = scheduler;
			this.timeZoneEngine = scheduler.TimeZoneEngine;
		}
		internal virtual void UnInit() {
			this.scheduler = null;
		}
		/// <summary>
		/// The order of steps matters. The empty-resource flag is recomputed first, then the source
		/// is updated, then the first id is mirrored into ResourceId. The lock during mirroring
		/// stops OnResourceIdChanged from rewriting the collection while it is being reported. The
		/// EmptyResourceId check runs only after the collection has changed and listeners were
		/// notified.
		/// </summary>
		void OnResourceIdsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			UpdateHasEmptyResource();
			UpdateSource("ResourceIds");
			lockOnResourceIdChanged = true;
			ResourceId = ResourceIds.FirstOrDefault();
			lockOnResourceIdChanged = false;
			if (ResourceIdsChanged != null)
				ResourceIdsChanged(this, e);
			if (e.NewItems != null && e.NewItems.OfType<object>().Contains(EmptyResourceId.Id))
				throw new InvalidOperationException("The ResourceIds collection cannot contain the EmptyResourceId.Id value.");
		}
		void UpdateHasEmptyResource() {
			// For example, with ResourceIds [] or [EmptyResourceId.Id] the flag is true; with [A]
			// it is false.
			hasEmptyResource = ResourceIds.Count == 0 || ResourceIds.Contains(EmptyResourceId.Id);
		}
		void OnRecurrenceInfoChanged(IRecurrenceInfo oldValue) {
			SetRecurrenceInfoCore(recurrenceInfo, false, false);
		}
		/// <summary>
		/// Relays edits made inside the recurrence object as a change of RecurrenceInfo. The relay
		/// is skipped during AssignRecurrenceInfo, which raises a single notification instead.
		/// </summary>
		void OnRecurrenceInfoPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (lockRecurrenceInfoPropertyChanged)
				return;
			RaisePropertyChanged("RecurrenceInfo", RecurrenceInfo);
		}
		/// <summary>
		/// Moving Start shifts End by the current Duration. The lock makes the UpdateInterval
		/// reached through OnEndChanged return early, so the interval is computed once afterwards.
		/// Example: with 09:00–10:00 and Start set to 11:00, End becomes 12:00 and Duration stays
		/// 1h. Before any interval exists Duration is zero, so End first follows Start.
		/// </summary>
		void OnStartChanged() {
			if (startChangedLocker.IsLocked)
				return;
			updateIntervalLocker.Lock();
			this.End = this.Start + this.Duration;
			updateIntervalLocker.Unlock();
			UpdateInterval();
		}
		/// <summary>
		/// Only End moved, so Duration changes. For example, 09:00–10:00 with End set to 11:00
		/// gives Duration 2h.
		/// </summary>
		void OnEndChanged() {
			if (endChangedLocker.IsLocked)
				return;
			UpdateInterval();
		}
		object CoerceResourceId(object value) {
			return value == EmptyResourceId.Id ? null : value;
		}
		void OnResourceIdChanged() {
			if (lockOnResourceIdChanged)
				return;
			SyncCollectionOnSingleItemChanged(ResourceId, ResourceIds);
		}
		/// <summary>
		/// An empty or null value clears the collection. If either side has more than one element,
		/// the collection is rebuilt; the first elements then already match, so the method returns.
		/// With one element on each side, only a differing first element is replaced. For example,
		/// [A] with [B] becomes [B] through a single replace notification rather than a reset.
		/// </summary>
		protected void SetCollectionProperty<T>(DXObservableCollection<T> items, IList<T> value) {
			if (value == null || value.Count == 0) {
				items.Clear();
				return;
			}
			if (value.Count > 1 || items.Count > 1) {
				items.Clear();
				items.AddRange(value);
			}
			if (items.Count == 0) {
				items.Add(value[0]);
				return;
			}
			if (object.Equals(items[0], value[0])) return;
			items[0] = value[0];
		}
		/// <summary>
		/// Interval and Duration are always recomputed together from the current Start and End.
		/// </summary>
		protected void UpdateInterval() {
			if (updateIntervalLocker.IsLocked)
				return;
			Interval = new DateTimeRange(Start, End);
			Duration = Interval.Duration;
		}
		/// <summary>
		/// Suspends all three handlers, so derived code can set Start and End independently.
		/// Unlocking does not recompute anything, so the caller must call UpdateInterval afterwards
		/// if needed.
		/// </summary>
		protected void LockStartEndInterval() {
			updateIntervalLocker.Lock();
			startChangedLocker.Lock();
			endChangedLocker.Lock();
		}
		protected void UnlockStartEndInterval() {
			startChangedLocker.Unlock();
			endChangedLocker.Unlock();
			updateIntervalLocker.Unlock();
		}
		/// <summary>
		/// Keeps the collection equal to [singleItem], or empty when singleItem is null. The
		/// element is replaced only when it differs, which avoids a notification that would loop
		/// back through OnResourceIdsCollectionChanged.
		/// </summary>
		protected void SyncCollectionOnSingleItemChanged(object singleItem, System.Collections.IList collection) {
			if (singleItem == null) {
				collection.Clear();
				return;
			}
			if (collection.Count == 0) {
				collection.Add(singleItem);
				return;
			}
			if (collection.Count > 1) {
				collection.Clear();
				collection.Add(singleItem);
				return;
			}
			if (object.Equals(collection[0], singleItem)) return;
			collection[0] = singleItem;
		}
		/// <summary>
		/// Unsubscribes before dropping the reference, so a discarded pattern no longer raises
		/// RecurrenceInfo changes here. RecurrenceInfoId and RecurrenceIndex are left as they were.
		/// </summary>
		protected void ClearRecurrenceInfo() {
			if (recurrenceInfo != null) {
				recurrenceInfo.PropertyChanged -= OnRecurrenceInfoPropertyChanged;
				recurrenceInfo = null;
				RaisePropertyChanged("RecurrenceInfo", null);
			}
		}
		/// <summary>
		/// Leaving the pattern type removes the recurrence. Becoming a pattern installs one from
		/// InitRecurrenceInfo.
		/// </summary>
		protected void OnTypeChanged() {
			if (!IsPattern) {
				ClearRecurrenceInfo();
				return;
			}
			InitRecurrenceInfo();
		}
		/// <summary>
		/// Without a supplied pattern, the default repeats daily with no end date and a period of 1
		/// day. It starts at the item's Start and keeps its Duration.
		/// </summary>
		void InitRecurrenceInfo() {
			IRecurrenceInfo ri = initialReccurrenceInfo;
			if (ri == null) {
				ri = new RecurrenceInfo();
				ri.Type = RecurrenceType.Daily;
				ri.Range = RecurrenceRange.NoEndDate;
				ri.Periodicity = 1;
				ri.Start = Start;
				ri.Duration = Duration;
			}
			SetRecurrenceInfoCore(ri);
		}
		/// <summary>
		/// The supplied pattern is visible only for the duration of setType. It is cleared in
		/// finally even if setType throws.
		/// </summary>
		internal void SetPatternType(Action setType, IRecurrenceInfo recurrenceInfo) {
			this.initialReccurrenceInfo = recurrenceInfo;
			try {
				setType();
			} finally {
				this.initialReccurrenceInfo = null;
			}
		}
		/// <summary>
		/// Accepts three kinds of argument. An IRecurrenceInfo becomes the owned, subscribed
		/// pattern and gets this item's time zone id and engine. A PatternReference keeps only an
		/// id and an occurrence index. Null clears all three. Any other type throws. The
		/// RecurrenceInfo setter passes false twice because the field is already assigned and
		/// SetProperty has already notified.
		/// </summary>
		internal void SetRecurrenceInfoCore(object recurrenceInfo, bool checkEquality = true, bool raisePropertyChanged = true) {
			if (recurrenceInfo is IRecurrenceInfo) {
				IRecurrenceInfo ri = (IRecurrenceInfo)recurrenceInfo;
				if (checkEquality && RecurrenceInfoEqual(ri))
					return;
				if (this.recurrenceInfo != null)
					this.recurrenceInfo.PropertyChanged -= OnRecurrenceInfoPropertyChanged;
				// This cast throws InvalidCastException for an IRecurrenceInfo that does not also
				// implement IInternalRecurrenceInfo.
				IInternalRecurrenceInfo recurrence = (IInternalRecurrenceInfo)ri;
				recurrence.SetTimeZoneId(this.TimeZoneId);
				this.recurrenceInfo = ri;
				recurrence.TimeZoneEngine = this.timeZoneEngine;
				this.recurrenceInfo.PropertyChanged += OnRecurrenceInfoPropertyChanged;
				RecurrenceInfoId = ri.Id;
				RecurrenceIndex = -1;
				if (raisePropertyChanged)
					RaisePropertyChanged("RecurrenceInfo", null);
			} else if (recurrenceInfo is PatternReference) {
				PatternReference reference = (PatternReference)recurrenceInfo;
				RecurrenceInfoId = reference.Id;
				RecurrenceIndex = reference.RecurrenceIndex;
				this.recurrenceInfo = null;
				if (raisePropertyChanged)
					RaisePropertyChanged("RecurrenceInfo", null);
			} else if (recurrenceInfo == null) {
				RecurrenceInfoId = null;
				RecurrenceIndex = -1;
				this.recurrenceInfo = null;
				if (raisePropertyChanged)
					RaisePropertyChanged("RecurrenceInfo", null);
			}
			else throw new InvalidOperationException();
		}
		internal bool RecurrenceInfoEqual(IRecurrenceInfo ri) {
			return Object.Equals(RecurrenceInfo, ri);
		}
		/// <summary>
		/// Shares the pattern's instance directly, without subscribing or raising notifications.
		/// </summary>
		internal void AssignRecurrenceInfoFromPattern(SchedulerItemBase pattern) {
			if (pattern == null) {
				this.recurrenceInfo = null;
				return;
			}
			this.recurrenceInfo = pattern.RecurrenceInfo;
		}
		/// <summary>
		/// Copies into the existing instance rather than replacing it, so RecurrenceInfo must
		/// already be non-null. Per-property relays are muted during the copy, and one notification
		/// is raised at the end.
		/// </summary>
		internal void AssignRecurrenceInfo(IRecurrenceInfo editRecurrenceInfo) {
			if (this.RecurrenceInfo == editRecurrenceInfo)
				return;
			this.lockRecurrenceInfoPropertyChanged = true;
			this.RecurrenceInfo.Assign(editRecurrenceInfo);
			this.lockRecurrenceInfoPropertyChanged = false;
			RaisePropertyChanged("RecurrenceInfo", RecurrenceInfo);
		}
		/// <summary>
		/// Null clears the collection. Otherwise EmptyResourceId.Id entries are dropped before the
		/// copy, so the collection never receives that value from this path.
		/// </summary>
		internal void SetResourceIds(IList<object> value) {
			if (value == null) {
				ResourceIds.Clear();
				return;
			}
			if (ResourcesEqual(value))
				return;
			SetCollectionProperty(ResourceIds, value.Where(x => x != EmptyResourceId.Id).ToList());
		}
		/// <summary>
		/// Compares as sets, ignoring order and duplicates. An input that is empty or contains the
		/// empty id matches an item that has the empty resource. Example: [A, A, B] matches
		/// ResourceIds [B, A].
		/// </summary>
		internal bool ResourcesEqual(IEnumerable<object> resourceIds) {
			List<object> resourceIdsList = resourceIds.Distinct().ToList();
			bool containEmptyResource = !resourceIdsList.Any() || resourceIdsList.Contains(EmptyResourceId.Id);
			if(containEmptyResource && HasEmptyResource())
				return true;
			List<object> ids = ResourceIds.Distinct().ToList();
			if(ids.Count != resourceIdsList.Count) return false;
			return resourceIdsList.All(x => ids.Contains(x));
		}
		internal void SetQueryTime(DateTimeRange interval) {
			QueryStart = interval.Start;
			QueryEnd = interval.End;
			QueryInterval = interval;
		}
		/// <summary>
		/// An item with the empty resource matches anything unless checkEmptyResource is false. A
		/// null or empty id in the input also counts as a match.
		/// </summary>
		internal bool HasAtLeastOneResource(IEnumerable<object> resourceIds, bool checkEmptyResource = true) {
			if(checkEmptyResource && hasEmptyResource)
				return true;
			foreach(object id in resourceIds) {
				if(id == null || id == EmptyResourceId.Id)
					return true;
				if(ResourceIds.Contains(id))
					return true;
			}
			return false;
		}
		public bool HasEmptyResource() {
			return hasEmptyResource;
		}
		/// <summary>
		/// A null or empty id, or an item with the empty resource, matches every query.
		/// </summary>
		public bool HasResource(object resourceId) {
			if(resourceId == null || resourceId == EmptyResourceId.Id)
				return true;
			if(hasEmptyResource)
				return true;
			return ResourceIds.Contains(resourceId);
		}
		public void SetPatternReference(object recurrenceInfoId, int recurrenceIndex) {
			SetRecurrenceInfoCore(new PatternReference(recurrenceInfoId, recurrenceIndex));
		}
		/// <summary>
		/// Returns a new RecurrenceInfo filled from the argument, so edits to the copy do not reach
		/// the source object.
		/// </summary>
		protected static IRecurrenceInfo CopyRecurrenceInfo(IRecurrenceInfo recurrenceInfo) {
			if(recurrenceInfo == null)
				return null;
			RecurrenceInfo result = new RecurrenceInfo();
			result.Assign(recurrenceInfo, true);
			return result;
		}
	}
	/// <summary>
	/// Mapping descriptors for the item properties. Each setter raises a change under the
	/// property's name.
	/// </summary>
	public abstract class SchedulerItemBaseMappings : MappingsBase {
		static readonly string IdName = "Id";
		static readonly string EndName = "End";
		static readonly string RecurrenceInfoName = "RecurrenceInfo";
		static readonly string ResourceIdName = "ResourceId";
		static readonly string QueryEndName = "QueryEnd";
		static readonly string QueryStartName = "QueryStart";
		static readonly string StartName = "Start";
		static readonly string TimeZoneIdName = "TimeZoneId";
		Mapping id;
		Mapping start;
		Mapping end;
		Mapping recurrenceInfo;
		Mapping resourceId;
		Mapping queryStart;
		Mapping queryEnd;
		Mapping timeZoneId;
		[Category("Data")]
		public Mapping Id {
			get { return id; }
			set { SetProperty(ref id, value, IdName); }
		}
		[Category("Data")]
		public Mapping End {
			get { return end; }
			set { SetProperty(ref end, value, EndName); }
		}
		[Category("Data")]
		public Mapping RecurrenceInfo {
			get { return recurrenceInfo; }
			set { SetProperty(ref recurrenceInfo, value, RecurrenceInfoName); }
		}
		[Category("Data")]
		public Mapping QueryEnd {
			get { return queryEnd; }
			set { SetProperty(ref queryEnd, value, QueryEndName); }
		}
		[Category("Data")]
		public Mapping QueryStart {
			get { return queryStart; }
			set { SetProperty(ref queryStart, value, QueryStartName); }
		}
		[Category("Data")]
		public Mapping ResourceId {
			get { return resourceId; }
			set { SetProperty(ref resourceId, value, ResourceIdName); }
		}
		[Category("Data")]
		public Mapping Start {
			get { return start; }
			set { SetProperty(ref start, value, StartName); }
		}
		[Category("Data")]
		public Mapping TimeZoneId {
			get { return timeZoneId; }
			set { SetProperty(ref timeZoneId, value, TimeZoneIdName); }
		}
		/// <summary>
		/// Only Start and End are required. Every other mapping may stay null, and BindCore then
		/// skips that property.
		/// </summary>
		internal override bool CheckRequiredMappings() {
			return Start != null && End != null;
		}
		protected SchedulerItemBaseMappings() { }
	}
}
