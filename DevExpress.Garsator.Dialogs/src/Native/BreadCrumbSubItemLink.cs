/*
 * Link registered for BreadCrumbSubItem; no members beyond BarSubItemLink.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSubItemLink : BarSubItemLink {
    }
}
