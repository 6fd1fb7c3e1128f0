// Stand-in for the control suite's view visual initializer base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public abstract class DataViewVisualInitializerBase {
		protected abstract void Execute(DataViewBase view, FrameworkElement element);
	}
}
