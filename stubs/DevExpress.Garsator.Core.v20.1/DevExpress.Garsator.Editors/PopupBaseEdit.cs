// Stand-in for the control suite's popup editor base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors {
	public class PopupBaseEdit : TextEdit {
		public static readonly DependencyProperty PopupContentTemplateProperty = DependencyProperty.Register("PopupContentTemplate", typeof(ControlTemplate), typeof(PopupBaseEdit), new PropertyMetadata(null));
		public void ClosePopup() { }
	}
}
