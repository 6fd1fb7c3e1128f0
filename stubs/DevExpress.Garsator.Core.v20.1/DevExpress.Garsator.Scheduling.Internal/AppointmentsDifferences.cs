// Stand-in for the scheduler's appointments differences, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class AppointmentsDifferences {
	}
}
