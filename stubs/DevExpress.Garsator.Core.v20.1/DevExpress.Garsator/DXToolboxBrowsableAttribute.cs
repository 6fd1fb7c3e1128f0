// Stand-in for the control suite's toolbox visibility attribute (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator {
	public class DXToolboxBrowsableAttribute : Attribute {
		public DXToolboxBrowsableAttribute(bool browsable) { }
	}
}
