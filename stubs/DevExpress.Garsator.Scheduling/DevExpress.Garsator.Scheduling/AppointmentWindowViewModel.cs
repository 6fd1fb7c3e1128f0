// Stand-in for the scheduler's appointment window view model (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentWindowViewModel {
		public bool ForceCloseWindow { get; set; }
	}
}
