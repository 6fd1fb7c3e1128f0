// Stand-in for the control suite's re-entrance locker (absent framework).
namespace DevExpress.Garsator.Core {
	public class Locker {
	}
}
