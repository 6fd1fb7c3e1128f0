// Stand-in for the control suite's hyperlink editor (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors {
	public class HyperlinkEdit : BaseEdit {
		public event EventHandler<HyperlinkEditRequestNavigationEventArgs> RequestNavigation;
	}
}
