/*
 * Builds a popup holding a list box of formula suggestions, where each row shows an icon beside a
 * name. Rows are FormulaAutoCompleteListBoxItem objects. Because ValueMember points at their Value
 * property, the list box's edit value is the object stored there rather than the row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class FormulaAutoCompleteEdit : PopupBase {
		ListBoxEdit listBox;
		public FormulaAutoCompleteEdit() {
			listBox = new ListBoxEdit();
			Child = listBox;
			// Selecting a row makes EditValue the row's Value, so callers read back the suggestion
			// object they put into it.
			ListBox.ValueMember = "Value";
			CreateListBoxItemTemplate();
		}
		public ListBoxEdit ListBox { get { return listBox; } }
		private void CreateListBoxItemTemplate() {
			DataTemplate template = new DataTemplate();
			// The binding paths "Image" and "FunctionName" must match
			// FormulaAutoCompleteListBoxItem's property names, or the icon and text stay empty.
			FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
			stackPanel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
			FrameworkElementFactory img = new FrameworkElementFactory(typeof(Image));
			img.SetBinding(Image.SourceProperty, new System.Windows.Data.Binding("Image"));
			img.SetValue(Image.MarginProperty, new Thickness(0, 0, 6, 0));
			stackPanel.AppendChild(img);
			FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
			text.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("FunctionName"));
			stackPanel.AppendChild(text);
			template.VisualTree = stackPanel;
			listBox.ItemTemplate = template;
		}
	}
	public class FormulaAutoCompleteListBoxItem {
		public FormulaAutoCompleteListBoxItem(string functionName, object value, ImageSource image) {
			FunctionName = functionName;
			Value = value;
			Image = image;
		}
		public string FunctionName { get; set; }
		public object Value { get; set; }
		public ImageSource Image { get; set; }
	}
}
