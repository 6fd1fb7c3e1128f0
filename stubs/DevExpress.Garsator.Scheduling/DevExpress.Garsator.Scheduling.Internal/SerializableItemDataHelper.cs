// Stand-in for the scheduler's helper that turns items into serializable data (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	static class SerializableItemDataHelper {
		public static AppointmentItemData CreateAppointmentData(AppointmentItem appointment) { return default; }
	}
}
