/*
 * Root crumb split button: it registers its own link and link control types and carries
 * CollapsedCrumbsCount. Changes to that count are pushed to its link control, which turns the
 * arrow.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Bars;

    public class BreadCrumbRootSplitButtonItem : BreadCrumbSplitButtonItem {
        public static readonly DependencyProperty CollapsedCrumbsCountProperty;
        static BreadCrumbRootSplitButtonItem() {
            BarItemLinkCreator.Default.RegisterObject(typeof(BreadCrumbRootSplitButtonItem), typeof(BreadCrumbRootSplitButtonItemLink), x => new BreadCrumbRootSplitButtonItemLink());
            BarItemLinkControlCreator.Default.RegisterObject(typeof(BreadCrumbRootSplitButtonItemLink), typeof(BreadCrumbRootSplitButtonItemLinkControl), x => new BreadCrumbRootSplitButtonItemLinkControl());
            DependencyPropertyRegistrator<BreadCrumbRootSplitButtonItem>.New()
                .Register(x => x.CollapsedCrumbsCount, out CollapsedCrumbsCountProperty, 0, (d, _, __) => d.OnCollapsedCrumbsCountChanged());
        }
        public int CollapsedCrumbsCount {
            get { return (int)GetValue(CollapsedCrumbsCountProperty); }
            set { SetValue(CollapsedCrumbsCountProperty, value); }
        }
        void OnCollapsedCrumbsCountChanged() {
            // Only the first BreadCrumbRootSplitButtonItemLinkControl among the item's link
            // controls receives the count; link controls of other types are skipped. This runs
            // only when the count changes, so it reaches only link controls that exist at that
            // moment.
            this.GetLinkControls().OfType<BreadCrumbRootSplitButtonItemLinkControl>().FirstOrDefault().Do(x => {
                x.CollapsedCrumbsCount = CollapsedCrumbsCount;
            });
        }
    }
}
