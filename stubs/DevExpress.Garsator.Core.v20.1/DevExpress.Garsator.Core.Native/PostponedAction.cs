// Stand-in for the control suite's postponed action (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class PostponedAction {
	}
}
