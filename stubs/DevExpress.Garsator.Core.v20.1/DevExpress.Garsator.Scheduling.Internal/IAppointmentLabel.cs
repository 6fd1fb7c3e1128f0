// Stand-in for the scheduler's i appointment label, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public interface IAppointmentLabel {
	}
}
