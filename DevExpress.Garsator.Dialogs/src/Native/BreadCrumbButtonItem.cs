/*
 * Breadcrumb button item that turns lightweight templates off, both as this type's property
 * default and through the base field in its constructor.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbButtonItem : BarButtonItem {
        static BreadCrumbButtonItem() {
            BarItem.UseLightweightTemplatesProperty.OverrideMetadata(typeof(BreadCrumbButtonItem), new System.Windows.FrameworkPropertyMetadata(false));
            // Maps this item to BreadCrumbButtonItemLink and that link to
            // BreadCrumbButtonItemLinkControl, each created by the given factory.
            BarItemLinkCreator.Default.RegisterObject(typeof(BreadCrumbButtonItem), typeof(BreadCrumbButtonItemLink), x => new BreadCrumbButtonItemLink());
            BarItemLinkControlCreator.Default.RegisterObject(typeof(BreadCrumbButtonItemLink), typeof(BreadCrumbButtonItemLinkControl), x => new BreadCrumbButtonItemLinkControl());
        }
        public BreadCrumbButtonItem() {
            useLightweightTemplatesEntry = false;
        }
    }
}
