/*
 * Chooses SubItemTemplate only for a FilterColumnWithCommand whose FieldName equals the localized
 * wizard Parameters caption, and ItemTemplate for everything else, including items of other types.
 */
using DevExpress.DataAccess.UI.Localization;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class PopUpMenuItemTemplateSelector : DataTemplateSelector {
		public DataTemplate ItemTemplate { get; set; }
		public DataTemplate SubItemTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			var columnWithCommand = item as FilterColumnWithCommand;
			return columnWithCommand != null && columnWithCommand.FilterColumn.FieldName == DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceWizardFilteringPageParameters)
				? SubItemTemplate
				: ItemTemplate;
		}
	}
}
