// Stand-in for the scheduler's appointment item data, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class AppointmentItemData {
	}
}
