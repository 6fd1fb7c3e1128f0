// Stand-in for the control suite's key gesture hash (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class KeyGestureHash {
	}
}
