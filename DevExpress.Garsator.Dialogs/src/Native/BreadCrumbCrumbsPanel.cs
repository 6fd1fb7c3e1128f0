/*
 * Lays crumbs out in one row: child 0 is the root, the last child is the current crumb, and middle
 * crumbs are kept from the right until the width runs out. Crumbs that do not fit, counted from
 * the left after the root, are measured at zero size and reported through CollapsedCrumbsCount.
 * ArrangeOverride then places every child side by side at its desired width and the full final
 * height.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Mvvm.UI.Native;

    public class BreadCrumbCrumbsPanel : Panel {
        /// <summary>
        /// Number of middle crumbs, at indexes 1 up to this count, hidden by the last measure; it
        /// is 0 when everything fits or there is only one child.
        /// </summary>
        public static readonly DependencyProperty CollapsedCrumbsCountProperty;
        static BreadCrumbCrumbsPanel() {
            DependencyPropertyRegistrator<BreadCrumbCrumbsPanel>.New()
                .Register(x => x.CollapsedCrumbsCount, out CollapsedCrumbsCountProperty, 0);
        }
        public int CollapsedCrumbsCount {
            get { return (int)GetValue(CollapsedCrumbsCountProperty); }
            set { SetValue(CollapsedCrumbsCountProperty, value); }
        }
        protected override Size MeasureOverride(Size availableSize) {
            if(Children.Count == 0)
                return base.MeasureOverride(availableSize);
            var measuredChildSizes = MeasureChildren(availableSize);
            var panelSize = new Size(measuredChildSizes.First().Width, measuredChildSizes.Max(x => x.Height));
            if(Children.Count == 1) {
                CollapsedCrumbsCount = 0;
                return panelSize;
            }
            // Root and last crumb always take space, and the loop then adds middle crumbs right to
            // left. Example: widths 30, 50, 40, 60 with 150 available start at 90, take index 2
            // (130), and stop at index 1 (180 > 150), giving a count of 1.
            panelSize.Width += measuredChildSizes.Last().Width;
            int collapsedCrumbsCount = 0;
            for(int i = measuredChildSizes.Length - 2; i > 0; i--) {
                var currentSize = measuredChildSizes[i];
                var desiredWidth = panelSize.Width + currentSize.Width;
                if(desiredWidth > availableSize.Width) {
                    collapsedCrumbsCount = i;
                    break;
                }
                panelSize.Width = desiredWidth;
            }
            // A zero-size measure clips the collapsed crumbs' desired width to zero, so
            // ArrangeOverride gives them no room.
            MeasureCollapsedCrumbs(collapsedCrumbsCount);
            if(ShouldRemeasureLastCrumb(collapsedCrumbsCount))
                panelSize = RemeasureRootAndLastCrumb(availableSize);
            CollapsedCrumbsCount = collapsedCrumbsCount;
            return panelSize;
        }
        Size RemeasureRootAndLastCrumb(Size availableSize) {
            var size = new Size();
            Children[0].Measure(availableSize);
            size.Width += Children[0].DesiredSize.Width;
            size.Height += Children[0].DesiredSize.Height;

            Children[Children.Count - 1].Measure(new Size(Math.Max(0, availableSize.Width - size.Width), availableSize.Height));
            size.Width += Children[Children.Count - 1].DesiredSize.Width;
            size.Height = Math.Max(size.Height, Children[Children.Count - 1].DesiredSize.Height);
            return size;
        }
        /// <summary>
        /// True when every middle crumb collapsed, or when there are exactly two children. The last
        /// crumb is then measured again with only the width left after the root: 120 available and
        /// a root of 30 leave it 90.
        /// </summary>
        bool ShouldRemeasureLastCrumb(int collapsedCrumbsCount) {
            return Children.Count - collapsedCrumbsCount == 2; 
        }
        void MeasureCollapsedCrumbs(int collapsedCrumbsCount) {
            for(int i = 1; i <= collapsedCrumbsCount; i++)
                Children[i].Measure(new Size());
        }
        Size[] MeasureChildren(Size availableSize) {
            var childSizes = new List<Size>();
            foreach(UIElement child in Children) {
                child.Measure(availableSize);
                childSizes.Add(child.DesiredSize);
            }
            return childSizes.ToArray();
        }
        protected override Size ArrangeOverride(Size finalSize) {
            double left = 0;
            for(int i = 0; i < Children.Count; i++) {
                Children[i].Arrange(new Rect(left, 0, Children[i].DesiredSize.Width, finalSize.Height));
                left += Children[i].DesiredSize.Width;
            }
            return finalSize;
        }
    }
}
