// Stand-in for the scheduler's serializable appointment data (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class AppointmentItemData {
	}
}
