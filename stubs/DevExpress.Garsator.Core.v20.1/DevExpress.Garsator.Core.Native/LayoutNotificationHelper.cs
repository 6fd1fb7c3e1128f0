// Stand-in for the control suite's layout notification helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.Native {
	public class LayoutNotificationHelper {
		public LayoutNotificationHelper(ILayoutNotificationHelperOwner owner) { }
		public void Subscribe() { }
	}
}
