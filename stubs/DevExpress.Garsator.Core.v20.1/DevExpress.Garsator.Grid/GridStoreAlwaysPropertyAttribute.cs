// Stand-in for the control suite's grid layout serialization attribute (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class GridStoreAlwaysPropertyAttribute : Attribute {
	}
}
