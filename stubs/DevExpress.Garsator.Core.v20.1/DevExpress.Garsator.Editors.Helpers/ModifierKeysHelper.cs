// Stand-in for the control suite's keyboard modifier helper (absent framework).
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Editors.Helpers {
	/// <summary>
	/// Every method here ignores its input and returns None or false, unlike the suite's helpers.
	/// </summary>
	public static class ModifierKeysHelper {
		public static ModifierKeys GetKeyboardModifiers(KeyEventArgs e) { return default; }
		public static bool IsAltPressed(ModifierKeys modifiers) { return default; }
        public static ModifierKeys GetKeyboardModifiers() { return default; }
        public static bool IsCtrlPressed(ModifierKeys modifiers) { return default; }
        public static bool IsShiftPressed(ModifierKeys modifiers) { return default; }
        public static bool NoModifiers(ModifierKeys modifiers) { return default; }
    }
}
