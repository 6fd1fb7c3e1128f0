/*
 * Gives BreadCrumbRootChildrenSeparatorNode items SpecialTypeCrumbTemplate; other items get
 * DefaultCrumbTemplate.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbRootNodeChildrenTemplateSelector : BreadCrumbCrumbsTemplateSelectorBase<BreadCrumbRootChildrenSeparatorNode> {
    }
}
