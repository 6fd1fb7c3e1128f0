// Stand-in for the scheduler's create-source-object event arguments (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class CreateSourceObjectEventArgs : System.EventArgs {
	}
}
