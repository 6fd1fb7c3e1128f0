/*
 * Handles key-down by looking up a command for the key and running it with a null parameter. It
 * sets e.Handled to whether a command was found.
 */
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling.Input {
	class SchedulerKeyboardInputHandler {
		public void OnKeyDown(KeyEventArgs e) {
			e.Handled = HandleKey(e.Key);
		}
		bool HandleKey(Key keyData) {
			ICommand keyHandler = GetKeyHandler(keyData);
			if (keyHandler != null) {
				keyHandler.Execute(null);
				return true;
			}
			return false;
		}
		ICommand GetKeyHandler(Key key) {
			return null;
		}
	}
}
