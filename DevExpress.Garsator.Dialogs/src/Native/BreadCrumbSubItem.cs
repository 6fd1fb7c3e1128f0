/*
 * Breadcrumb sub-menu item with lightweight templates off, both as the property default for this
 * type and through the base field in the constructor. It maps itself to BreadCrumbSubItemLink and
 * that link to BreadCrumbSubItemLinkControl.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSubItem : BarSubItem {
        static BreadCrumbSubItem() {
            BarItem.UseLightweightTemplatesProperty.OverrideMetadata(typeof(BreadCrumbSubItem), new System.Windows.FrameworkPropertyMetadata(false));
            BarItemLinkCreator.Default.RegisterObject(typeof(BreadCrumbSubItem), typeof(BreadCrumbSubItemLink), x => new BreadCrumbSubItemLink());
            BarItemLinkControlCreator.Default.RegisterObject(typeof(BreadCrumbSubItemLink), typeof(BreadCrumbSubItemLinkControl), x => new BreadCrumbSubItemLinkControl());
        }
        public BreadCrumbSubItem() {
            useLightweightTemplatesEntry = false;
        }
    }
}
