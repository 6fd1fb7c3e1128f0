// Stand-in for the control suite's lightweight template switches (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	[Flags]
	public enum UseLightweightTemplates {
		None = 0,
		Row = 1
	}
}
