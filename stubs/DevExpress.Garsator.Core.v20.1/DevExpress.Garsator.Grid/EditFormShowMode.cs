// Stand-in for the control suite's edit form show modes (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public enum EditFormShowMode {
		None,
		Dialog,
		Inline,
		InlineHideRow
	}
}
