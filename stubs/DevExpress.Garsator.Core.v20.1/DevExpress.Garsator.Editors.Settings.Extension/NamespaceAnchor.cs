// Stand-in for the control suite's namespace that part 002 imports but takes no type from; this internal class only makes the namespace exist (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Settings.Extension {
	internal static class NamespaceAnchor {
	}
}
