// Stand-in for the control suite's tab control (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core {
	public class DXTabControl : TabControl {
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(DXTabControl), new PropertyMetadata(null));
		/// <summary>
		/// This property hides the base SelectedIndex, so setting it selects no tab here.
		/// </summary>
		public int SelectedIndex { get; set; }
		public event EventHandler<TabControlSelectionChangedEventArgs> SelectionChanged;
	}
}
