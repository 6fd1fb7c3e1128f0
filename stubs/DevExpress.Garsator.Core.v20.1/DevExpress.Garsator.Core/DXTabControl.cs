// Stand-in for the control suite's tab control (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
	public class DXTabControl : Control {
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(DXTabControl), new PropertyMetadata(null));
		public int SelectedIndex { get; set; }
		public event EventHandler<TabControlSelectionChangedEventArgs> SelectionChanged;
	}
}
