/*
 * A scheduler item that describes a time region: a span with a type (normal, pattern, or one of
 * the occurrence kinds), a brush or brush name, resource ids and custom fields. Bind attaches its
 * properties to a source object through a data binder configured from the TimeRegionMappings, and
 * UnBind disposes that binder. Brush and BrushName are written through an ItemColorHelper, whose
 * callbacks store the values with SetProperty. CopyProperties moves state from one item to another
 * and handles turning the target into a recurrence pattern.
 */
#pragma warning disable 1591
using System;
using System.Windows;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.VisualData;
using System.Windows.Media;
using DevExpress.Garsator.Scheduling.Themes;
using DevExpress.XtraScheduler.Native;
using System.Windows.Interop;
namespace DevExpress.Garsator.Scheduling {
	public class TimeRegionItem : SchedulerItemBase {
		#region Static
		/// <summary>
		/// Brush and resource ids are always copied; type, time and recurrence info only on
		/// request, and never recurrence info from a changed or deleted occurrence. Copying a
		/// Pattern onto a Normal target with copyType and copyRecurrenceInfo both true sets the
		/// type and the recurrence info together in one SetPatternType call, and the later
		/// recurrence copy is then skipped.
		/// </summary>
		internal static void CopyProperties(TimeRegionItem source, TimeRegionItem target, bool copyType, bool copyTime, bool copyRecurrenceInfo) {
			if(source.Type == TimeRegionType.ChangedOccurrence || source.Type == TimeRegionType.DeletedOccurrence)
				copyRecurrenceInfo = false;
			if(copyType) {
				bool sourceIsPattern = source.Type == TimeRegionType.Pattern && target.Type != TimeRegionType.Pattern;
				if(copyRecurrenceInfo && sourceIsPattern) {
					target.SetPatternType(() => { target.Type = TimeRegionType.Pattern; }, CopyRecurrenceInfo(source.RecurrenceInfo));
					copyRecurrenceInfo = false;
				}
				else
					target.Type = source.Type;
			}
			target.Brush = source.Brush;
			target.SetResourceIds(source.ResourceIds);
			if(copyTime) {
				target.Start = source.Start;
				target.End = source.End;
				target.TimeZoneId = source.TimeZoneId;
			}
			if(copyRecurrenceInfo) {
				target.SetRecurrenceInfoCore(CopyRecurrenceInfo(source.RecurrenceInfo), true, true);
			}
			// While the source's tracker is active, only the tracked custom-field changes are
			// copied; otherwise every custom property is copied.
			foreach(var property in source.CustomFields.Tracker.IsActive ? source.CustomFields.Tracker.Changes : source.CustomFields.Properties)
				target.CustomFields[property] = source.CustomFields[property];
		}
		#endregion
		/// <summary>
		/// Created in Bind and disposed and cleared in UnBind; while it is null, UpdateSource does
		/// nothing.
		/// </summary>
		DevExpress.Mvvm.Native.IDataBinder<TimeRegionItem> binder;
		TimeRegionType type;
		Brush brush;
		string brushName;
		protected override DateTimeSavingMode DateTimeSavingMode { get { return Scheduler.TimeRegionItems.DateTimeSavingMode; } }
		protected override bool ResourceSharing { get { return Scheduler.TimeRegionItems.ResourceSharing; } }
		internal new TimeRegionMappings Mappings {
			get { return (TimeRegionMappings)base.Mappings; }
		}
		protected override void Bind() {
			// Bind needs timeZoneEngine to be set first and throws without it.
			if(timeZoneEngine == null)
				throw new InvalidOperationException();
			binder = DataBinder.New<TimeRegionItem>(this, SourceObject, false, false);
			// Target updates stay suppressed while all the mappings are attached and are restored
			// only at the end.
			binder.SuppressTargetUpdates();
			if(Mappings.Type != null)
				MappingsHelper.BindTimeRegionType(this, binder);
			this.BindCore<TimeRegionItem>(binder);
			if(Mappings.Brush != null)
				MappingsHelper.BindBrush(this, binder, "Brush", Mappings.BrushSavingType, x => x.Mappings.Brush, x => x.Brush, (x, v) => x.Brush = v);
			if(Mappings.BrushName != null)
				MappingsHelper.BindString(this, binder, "BrushName", x => x.Mappings.BrushName, x => x.BrushName, (x, v) => x.BrushName = v);
			binder.RestoreTargetUpdates();
		}
		protected override void UnBind() {
			if(binder != null) {
				binder.Dispose();
				binder = null;
			}
		}
		protected override void UpdateSource(string boundProperty) {
			if(binder != null) {
				binder.UpdateSource(boundProperty);
			}
		}
		public TimeRegionItem()
			: this(TimeRegionType.Normal) {
		}
		public TimeRegionItem(TimeRegionType type) {
			Type = type;
			// The helper writes brush and brushName through SetProperty, so change notifications
			// for Brush and BrushName come from these callbacks, not from the property setters.
			ColorHelper = new ItemColorHelper(null, (x) => SetProperty(ref brush, x, "Brush"), (x) => SetProperty(ref brushName, x, "BrushName"), null, () => brushName);
		}
		/// <summary>
		/// Only pattern and normal regions count as base items; none of the occurrence kinds do.
		/// </summary>
		protected override bool IsItemBase { get { return Type == TimeRegionType.Pattern || Type == TimeRegionType.Normal; } }
		internal override bool IsPattern { get { return Type == TimeRegionType.Pattern; } }
		internal override bool IsNormal { get { return Type == TimeRegionType.Normal; } }
		internal override bool IsDeletedOccurrence { get { return Type == TimeRegionType.DeletedOccurrence; } }
		internal override bool IsChangedOccurrence { get { return Type == TimeRegionType.ChangedOccurrence; } }
		internal override bool IsRegularOccurrence { get { return Type == TimeRegionType.Occurrence; } }
		internal bool IsOccurrence { get { return IsRegularOccurrence || IsChangedOccurrence || IsDeletedOccurrence; } }
		public TimeRegionType Type {
			get { return type; }
			set { SetProperty(ref type, value, "Type", OnTypeChanged); }
		}
		public Brush Brush {
			get { return brush; }
			set { ColorHelper.SetBrush(value, true); }
		}
		public string BrushName {
			get { return brushName; }
			set { ColorHelper.SetBrushName(value); }
		}
		internal ItemColorHelper ColorHelper { get; private set; }
		protected override DateTime CoerceStart(DateTime value) {
			return value;
		}
		/// <summary>
		/// End is clamped so that it is never before Start: with Start at 10:00, setting End to
		/// 09:00 stores 10:00.
		/// </summary>
		protected override DateTime CoerceEnd(DateTime value) {
			if(Start > value) return Start;
			return value;
		}
		/// <summary>
		/// Turns a changed or deleted occurrence back into a regular occurrence; any other type is
		/// left as it is.
		/// </summary>
		public void RestoreOccurrence() {
			if(Type == TimeRegionType.ChangedOccurrence || Type == TimeRegionType.DeletedOccurrence)
				Type = TimeRegionType.Occurrence;
		}
	}
}
