// Stand-in for the control suite's adorned drop marker displayer (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.DragDrop.Native {
	public class AdornedMarkerDisplayer {
		public AdornedMarkerDisplayer(DropMarkerData data, Func<DataTemplate> getTemplate) { }
		public void Show(UIElement element) { }
		public void Hide() { }
	}
}
