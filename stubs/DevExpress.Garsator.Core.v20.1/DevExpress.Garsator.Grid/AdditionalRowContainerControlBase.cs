// Stand-in for the control suite's additional row container base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public abstract class AdditionalRowContainerControlBase : Control {
		protected internal virtual int RowHandle { get { return default; } }
	}
}
