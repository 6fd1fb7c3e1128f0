/*
 * Markup extensions that build a RecurrenceInfo of a fixed recurrence type from XAML properties.
 * The constructor creates Info with the subclass's InfoType and fills the conflict groups. The
 * End, OccurrenceCount and Interval setters check the new name against names already set, write
 * Info, and then record the name. ProvideValueCore decides by context whether to return the
 * extension itself, the Info object, or a one-time binding to Info. The minutely and hourly
 * subclasses express ByMinute and ByHour by rewriting parts of Info.Start.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using DevExpress.Garsator.DXBinding;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling {
	public abstract class RecurrenceExtensionBase : DXMarkupExtensionBase {
		protected abstract RecurrenceType InfoType { get; }
		/// <summary>
		/// Groups of property names; within one group, at most one name may be set on an instance.
		/// </summary>
		protected List<List<string>> ConflictedProperties {
			get {
				return conflictedProperties;
			}
		}
		protected List<string> SettedProperties {
			get {
				return settedProperties;
			}
		}
		protected RecurrenceInfo Info { get; private set; }
		public DateTime Start {
			get { return Info.Start; }
			set { Info.Start = value; }
		}
		public DateTime End {
			get { return Info.End; }
			set {
				// End and OccurrenceCount share the default group, so setting both throws. Setting
				// End twice also throws, because the recorded "End" is itself in that group.
				CheckPropertiesCompatibility("End");
				Info.End = value;
				Info.Range = RecurrenceRange.EndByDate;
				SettedProperties.Add("End");
			}
		}
		public int OccurrenceCount {
			get { return Info.OccurrenceCount; }
			set {
				// The conflict check runs before the positive test, so a conflicting value of 0
				// still throws. Non-positive values are otherwise ignored and not recorded, and
				// Range stays unchanged.
				CheckPropertiesCompatibility("OccurrenceCount");
				if (value > 0) {
					Info.OccurrenceCount = value;
					Info.Range = RecurrenceRange.OccurrenceCount;
					SettedProperties.Add("OccurrenceCount");
				}
			}
		}
		public int Interval {
			get { return Info.Periodicity; }
			set {
				// "Interval" is in no default group, so this check only matters if an override of
				// FillConflictedProperties adds it.
				CheckPropertiesCompatibility("Interval");
				Info.Periodicity = value;
				SettedProperties.Add("Interval");
			}
		}
		readonly List<List<string>> conflictedProperties = new List<List<string>>();
		readonly List<string> settedProperties = new List<string>();
		protected RecurrenceExtensionBase() {
			Info = new RecurrenceInfo() { Type = InfoType };
			FillConflictedProperties();
		}
		BindingBase CreateBinding() {
			// The binding has no Path, so the target receives the Info object itself, evaluated
			// once.
			return new Binding { Mode = BindingMode.OneTime, Source = Info};
		}
		/// <summary>
		/// For every group that contains propertyName, throws if any recorded name is in the same
		/// group. For example, with "OccurrenceCount" recorded, setting End throws with the message
		/// "The OccurrenceCount and End properties cannot be set simultaneously."
		/// </summary>
		protected void CheckPropertiesCompatibility(string propertyName) {
			foreach (List<string> conflictedPropertiesItem in ConflictedProperties) {
				if (conflictedPropertiesItem.Contains(propertyName)) {
					foreach (string settedPropertiesItem in settedProperties) {
						if (conflictedPropertiesItem.Contains(settedPropertiesItem)) {
							throw new NotSupportedException(string.Format("The {0} and {1} properties cannot be set simultaneously.", settedPropertiesItem, propertyName));
						}
					}
				}
			}
		}
		protected virtual void FillConflictedProperties() {
			List<string> endByIntervalConflictedProperties = new List<string>() { "End", "OccurrenceCount"};
			ConflictedProperties.Add(endByIntervalConflictedProperties);
		}
		protected void SetStartMinute(int minute) {
			// Rebuilds Start with only the minute replaced. The new DateTime has
			// DateTimeKind.Unspecified and drops ticks below one millisecond.
			Info.Start = new DateTime(Info.Start.Year, Info.Start.Month, Info.Start.Day, Info.Start.Hour, minute, Info.Start.Second, Info.Start.Millisecond);
		}
		protected void SetStartHour(int hour) {
			Info.Start = new DateTime(Info.Start.Year, Info.Start.Month, Info.Start.Day, hour, Info.Start.Minute, Info.Start.Second, Info.Start.Millisecond);
		}
		/// <summary>
		/// The checks run in order: inside a template, the extension is returned so it can be
		/// evaluated later. Inside a binding, and in every other context, the Info object is
		/// returned. Inside a style setter, a binding is returned instead.
		/// </summary>
		protected override object ProvideValueCore() {
			if (IsInTemplate(TargetProvider))
				return this;
			if (IsInBinding(TargetProvider))
				return Info;
			if (IsInSetter(TargetProvider))
				return CreateBinding();
			return Info;
		}
	}
	public class RecurrenceMinutelyExtension : RecurrenceExtensionBase {
		protected override RecurrenceType InfoType { get { return RecurrenceType.Minutely; } }
		public int ByMinute {
			get { return Info.Start.Minute; }
			set {
				// Values outside 0–59 are ignored without an error, so the DateTime constructor
				// never sees them.
				if (value >= 0 && value < 60)
					SetStartMinute(value);
			}
		}
	}
	public class RecurrenceHourlyExtension : RecurrenceExtensionBase {
		protected override RecurrenceType InfoType { get { return RecurrenceType.Hourly; } }
		public int ByMinute {
			get { return Info.Start.Minute; }
			set {
				if (value >= 0 && value < 60)
					SetStartMinute(value);
			}
		}
		public int ByHour {
			get { return Info.Start.Hour; }
			set {
				// Hours outside 0–23 are ignored. Minute, second and millisecond of Start are
				// kept.
				if (value >= 0 && value < 24)
					SetStartHour(value);
			}
		}
	}
}
