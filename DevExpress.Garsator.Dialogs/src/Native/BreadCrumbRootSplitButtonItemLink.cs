/*
 * Link registered for BreadCrumbRootSplitButtonItem; no members beyond
 * BreadCrumbSplitButtonItemLink.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbRootSplitButtonItemLink : BreadCrumbSplitButtonItemLink {
    }
}
