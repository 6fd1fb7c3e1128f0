// Stand-in for the control suite's keyboard modifier helper (absent framework).
using System.Windows.Input;
namespace DevExpress.Garsator.Core.Native {
	public static class ModifierKeysHelper {
		public static ModifierKeys GetKeyboardModifiers(KeyEventArgs e) { return default; }
		public static bool IsAltPressed(ModifierKeys modifiers) { return default; }
	}
}
