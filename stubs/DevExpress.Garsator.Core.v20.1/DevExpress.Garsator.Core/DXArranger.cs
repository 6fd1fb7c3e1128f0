// Stand-in for the control suite's layout rounding helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
	public static class DXArranger {
		public static Size Ceiling(Size size) { return default; }
	}
}
