// Stand-in for the scheduler's key gesture dictionary key (absent framework).
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling {
	public class KeyGestureHash {
		public KeyGestureHash(Key key) { }
		public KeyGestureHash(Key key, ModifierKeys modifierKeys) { }
	}
}
