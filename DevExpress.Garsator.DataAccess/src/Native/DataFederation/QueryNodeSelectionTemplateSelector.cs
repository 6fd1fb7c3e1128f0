/*
 * Picks a data template for a query node. Select-node view models get SelectNodeTemplate, and
 * every other item gets UnionNodeTemplate. The markup extension lets XAML build such a selector
 * inline by copying its two templates into a new selector.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
	public class QueryNodeSelectionTemplateSelector : DataTemplateSelector {
		public DataTemplate SelectNodeTemplate { get; set; }
		public DataTemplate UnionNodeTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			// Any item that is not a SelectNodeViewModel, null included, falls back to
			// UnionNodeTemplate.
			return item is SelectNodeViewModel ? SelectNodeTemplate : UnionNodeTemplate;
		}
	}
	public class QueryNodeSelectionTemplateSelectorExtension : MarkupExtension{
		public DataTemplate SelectNodeTemplate { get; set; }
		public DataTemplate UnionNodeTemplate { get; set; }
		public override object ProvideValue(System.IServiceProvider serviceProvider) {
			// Each ProvideValue call creates a separate selector instance.
			return new QueryNodeSelectionTemplateSelector() {SelectNodeTemplate = SelectNodeTemplate, UnionNodeTemplate = UnionNodeTemplate};
		}
	}
}
