/*
 * Link registered for BreadCrumbSplitButtonItem; no members beyond BarSplitButtonItemLink.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSplitButtonItemLink : BarSplitButtonItemLink {
    }
}
