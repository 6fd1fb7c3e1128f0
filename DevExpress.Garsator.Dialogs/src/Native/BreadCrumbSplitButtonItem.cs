/*
 * Split button item for breadcrumbs with lightweight templates off. Its static constructor
 * registers the link, the link control and the popup strategy that drives arrow rotation and
 * hover-opening.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSplitButtonItem : BarSplitButtonItem {
        static BreadCrumbSplitButtonItem() {
            BarItem.UseLightweightTemplatesProperty.OverrideMetadata(typeof(BreadCrumbSplitButtonItem), new System.Windows.FrameworkPropertyMetadata(false));
            BarItemLinkCreator.Default.RegisterObject(typeof(BreadCrumbSplitButtonItem), typeof(BreadCrumbSplitButtonItemLink), x => new BreadCrumbSplitButtonItemLink());
            BarItemLinkControlCreator.Default.RegisterObject(typeof(BreadCrumbSplitButtonItemLink), typeof(BreadCrumbSplitButtonItemLinkControl), x => new BreadCrumbSplitButtonItemLinkControl());
            // The strategy factory receives the link control instance the strategy will work on.
            BarItemLinkControlStrategyCreator.Default.RegisterObject<BreadCrumbSplitButtonItemLink, BreadCrumbSplitButtonItemLinkControl, BreadCrumbSplitButtonItemLinkControlStrategy>(x => new BreadCrumbSplitButtonItemLinkControlStrategy(x));
        }
        public BreadCrumbSplitButtonItem() {
            useLightweightTemplatesEntry = false;
        }
    }
}
