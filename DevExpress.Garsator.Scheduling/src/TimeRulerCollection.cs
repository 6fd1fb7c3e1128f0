/*
 * Collection of time rulers; InitializeDefault adds one new TimeRuler and sets IsDefault to true.
 */
#pragma warning disable 1591
using DevExpress.Garsator.Scheduling.Internal;
namespace DevExpress.Garsator.Scheduling {
	public class TimeRulerCollection : SchedulerFrameworkComponentCollection<TimeRuler> {
		internal bool IsDefault { get; private set; }
		internal void InitializeDefault() {
			Add(new TimeRuler());
			IsDefault = true;
		}
	}
}
