/*
 * Finds a data template for a wizard page in the container's resources, trying the item's own type
 * first and then each base type in turn. The first DataTemplate found wins; a null item, a
 * container that is not a FrameworkElement, or no match gives null.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.Native;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public class DataSourceWizardPageTemplateSelector : DataTemplateSelector {
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			return TryFindResource(item, container as FrameworkElement);
		}
		protected static DataTemplate TryFindResource(object item, FrameworkElement container) {
			if(item == null || container == null)
				return null;
			DataTemplate dataTemplate = item
				.GetType()
				.Unfold(x => x.BaseType, x => x == null)
				.Select(container.TryFindResource)
				.OfType<DataTemplate>()
				.FirstOrDefault();
			return dataTemplate;
		}
	}
}
