/*
 * Root nodes get SpecialTypeCrumbTemplate from the base. Every other item must be a
 * BreadCrumbNode, and those without children get CrumbWithoutChildrenTemplate instead of
 * DefaultCrumbTemplate.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Windows;

    public class BreadCrumbCrumbsTemplateSelector : BreadCrumbCrumbsTemplateSelectorBase<BreadCrumbRootNode> {
        public DataTemplate CrumbWithoutChildrenTemplate { get; set; }
        protected override DataTemplate SelectTemplateOverride(object item) {
            if(!((BreadCrumbNode)item).HasChildren)
                return CrumbWithoutChildrenTemplate;
            return DefaultCrumbTemplate;
        }
    }
}
