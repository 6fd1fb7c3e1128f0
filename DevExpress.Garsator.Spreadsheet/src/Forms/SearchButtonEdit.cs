/*
 * A button editor whose built-in default button is turned off and replaced by a collapsed default
 * button that shows an image.
 */
using System.Windows;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class SearchButtonEdit : ButtonEdit {
		public SearchButtonEdit() {
			AllowDefaultButton = false;
			var searchButton = new ButtonInfo { IsDefaultButton = true, Content = new System.Windows.Controls.Image { Source = DevExpress.Garsator.Core.DXImageHelper.GetImageSource("Images/Edit/Delete_16x16.png") }, Visibility = Visibility.Collapsed };
			Buttons.Add(searchButton);
		}
	}
}
