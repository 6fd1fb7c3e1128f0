/*
 * Binds a ViewZoomViewModel and focuses the zoom editor when the custom-percent radio button is
 * checked.
 */
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public partial class ViewZoomControl : UserControl
	{
		public ViewZoomControl(ViewZoomViewModel viewModel)
		{
			InitializeComponent();
			this.DataContext = viewModel;
		}
		void OnZoomCustomPercentChecked(object sender, RoutedEventArgs e)
		{
			// IsChecked is a nullable bool, so comparing with true skips both false and null.
			if(true == (sender as RadioButton).IsChecked)
				Keyboard.Focus(edtZoom);
		}
	}
}
