// Stand-in for the control suite's filter element (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class FilterElement : Control {
		public static readonly DependencyProperty ContextProperty = DependencyProperty.Register("Context", typeof(FilteringUIContext), typeof(FilterElement), new PropertyMetadata(null));
		public FilterModelBase FilterModel { get; set; }
		public Type FilterModelType { get; }
	}
}
