// Stand-in for the scheduler's create source object event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class CreateSourceObjectEventArgs : System.EventArgs {
	}
}
