/*
 * Stack panel for accordion items whose reported width only grows: the widest measured result or
 * item size seen so far becomes the width returned by every later measure. It also hands itself to
 * an owning items control that implements IVirtualizingPanelOwner, and it watches each added
 * AccordionItem for size changes.
 */
using DevExpress.Mvvm.Native;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion.Native {
    public class AccordionVirtualizingPanel : VirtualizingStackPanel {
        /// <summary>
        /// Largest width seen from measuring or from item resizes; it never decreases.
        /// </summary>
        private double maxMeasuredWidth;
        
        protected override Size MeasureOverride(Size constraint) {
            Size result = base.MeasureOverride(constraint);
            // An infinite width counts as zero so it can't become the stored maximum.
            double resultWidth = double.IsInfinity(result.Width) ? 0 : result.Width;
            if(resultWidth > maxMeasuredWidth && resultWidth > double.Epsilon)
                maxMeasuredWidth = resultWidth;

            // Until a positive width has been seen, the base result passes through unchanged.
            if(maxMeasuredWidth > double.Epsilon)
                result.Width = maxMeasuredWidth;
            return result;
        }

        public void BringIndexIntoView(int index) {
            base.BringIndexIntoView(index);
        }
        protected override void OnIsItemsHostChanged(bool oldIsItemsHost, bool newIsItemsHost) {
            base.OnIsItemsHostChanged(oldIsItemsHost, newIsItemsHost);
            var itemsOwner = ItemsControl.GetItemsOwner(this) as IVirtualizingPanelOwner;
            if(itemsOwner != null)
                itemsOwner.VirtualizingPanel = this;
        }
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved) {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            // Unsubscribing first keeps a single handler per item if the same item is added again.
            MayBe.Do(visualAdded as AccordionItem, (va) => { va.SizeChanged -= OnItemSizeChanged; va.SizeChanged += OnItemSizeChanged; });
            MayBe.Do(visualRemoved as AccordionItem, (vr) => vr.SizeChanged -= OnItemSizeChanged);
        }

        void OnItemSizeChanged(object sender, SizeChangedEventArgs e) {
            double width = e.NewSize.Width;
            // A wider item forces a new measure so the panel widens to it. For example, with a
            // stored maximum of 150, an item growing to 180 causes a remeasure that reports 180.
            if(width > maxMeasuredWidth) {
                maxMeasuredWidth = width;
                InvalidateMeasure();
            }
        }
    }
}
