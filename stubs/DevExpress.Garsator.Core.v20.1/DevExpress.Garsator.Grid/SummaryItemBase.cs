// Stand-in for the control suite's grid summary item base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public abstract class SummaryItemBase : DependencyObject, DevExpress.Data.Summary.ISummaryItem {
		public DevExpress.Data.SummaryItemType SummaryType { get; set; }
		public string FieldName { get; set; }
	}
}
