// Stand-in for the control suite's keyboard modifier helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.Native {
	public static class ModifierKeysHelper {
		public static ModifierKeys GetKeyboardModifiers(KeyEventArgs e) { return default; }
		public static bool IsAltPressed(ModifierKeys modifiers) { return default; }
	}
}
