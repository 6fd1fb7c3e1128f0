/*
 * Link type registered for BreadCrumbButtonItem; adds no members to BarButtonItemLink.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbButtonItemLink : BarButtonItemLink {
    }
}
