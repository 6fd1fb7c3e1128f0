// Stand-in for the control suite's filter element (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class FilterElement : Control {
		public static readonly DependencyProperty ContextProperty = DependencyProperty.Register("Context", typeof(FilteringUIContext), typeof(FilterElement), new PropertyMetadata(null));
		public FilterModelBase FilterModel { get; set; }
		public Type FilterModelType { get; }
	}
}
