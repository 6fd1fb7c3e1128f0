// Stand-in for the scheduler's image markup extension (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public class SchedulerImageExtension {
		public enum SchedulerImageType {
			AppointmentLeftArrow,
			AppointmentRightArrow,
			AppointmentReminder,
			Occurrence,
			ChangedOccurrence
		}
	}
}
