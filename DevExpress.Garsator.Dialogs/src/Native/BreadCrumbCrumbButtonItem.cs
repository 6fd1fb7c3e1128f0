/*
 * Crumb button item that only adds registrations: its own link type and that link's control, which
 * carries the crumb-specific layout and font handling.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbCrumbButtonItem : BreadCrumbButtonItem {
        static BreadCrumbCrumbButtonItem() {
            BarItemLinkCreator.Default.RegisterObject(typeof(BreadCrumbCrumbButtonItem), typeof(BreadCrumbCrumbButtonItemLink), x => new BreadCrumbCrumbButtonItemLink());
            BarItemLinkControlCreator.Default.RegisterObject(typeof(BreadCrumbCrumbButtonItemLink), typeof(BreadCrumbCrumbButtonItemLinkControl), x => new BreadCrumbCrumbButtonItemLinkControl());
        }
    }
}
