/*
 * Template selector for crumbs: items of type T always get SpecialTypeCrumbTemplate, since
 * SelectTemplate is sealed. Every other item, null included, goes to the virtual
 * SelectTemplateOverride, which by default returns DefaultCrumbTemplate.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Windows;
    using System.Windows.Controls;

    public class BreadCrumbCrumbsTemplateSelectorBase<T> : DataTemplateSelector {
        public DataTemplate SpecialTypeCrumbTemplate { get; set; }
        public DataTemplate DefaultCrumbTemplate { get; set; }
        public sealed override DataTemplate SelectTemplate(object item, DependencyObject container) {
            if(item is T)
                return SpecialTypeCrumbTemplate;
            return SelectTemplateOverride(item);
        }
        protected virtual DataTemplate SelectTemplateOverride(object item) {
            return DefaultCrumbTemplate;
        }
    }
}
