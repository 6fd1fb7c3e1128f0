/*
 * Stack panel that, when its children don't fit along its orientation, collapses some of them
 * until the rest fit. Each measure resets every child to auto length and Visible, measures them,
 * and compares their sum with the available length. If they fit, all stay visible; otherwise
 * CollapseExtraItems hides items one by one, starting from the end chosen by
 * CollapseFromFirstItem. It also records a common child length, can stretch a lone child to fill
 * the panel, and publishes whether only one item is left visible.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion.Native {
    public class CollapsedAccordionVirtualizingPanel : VirtualizingStackPanel {
        /// <summary>
        /// Tolerance used when comparing the mean child length with the first one.
        /// </summary>
        protected const double e = 0.0001;
        /// <summary>
        /// Lengths at or below this count as no space: CollapseExtraItems then collapses toward
        /// zero, and ActualChildrenLength is not updated.
        /// </summary>
        protected const double minChildrenLength = 5;
        /// <summary>
        /// Child count seen by the last MeasureOverride, or -1 once an arrange has consumed it.
        /// </summary>
        int childrenCountOnMeasure = -1;

        /// <summary>
        /// When false, the item at the end opposite to where collapsing starts is never collapsed.
        /// </summary>
        public bool CanCollapseAllChildren { get; set; }

        static CollapsedAccordionVirtualizingPanel() {
            DependencyPropertyRegistrator<CollapsedAccordionVirtualizingPanel>.New()
                .Register(x => x.StretchSingleChild, out StretchSingleChildProperty, false)
                .Register(x => x.AllowCollapseItems, out AllowCollapseItemsProperty, true)
                .Register(x => x.ActualChildrenLength, out ActualChildrenLengthProperty, 0.0)
                .RegisterReadOnly(x => x.IsSingleItemVisible, out IsSingleItemVisiblePropertyKey, out IsSingleItemVisibleProperty, false);
        }

        protected override Size MeasureOverride(Size constraint) {
            if(Children != null)
                childrenCountOnMeasure = Children.Count;
            // Visibility must be settled before the base measure so that collapsed children take
            // no space in it.
            if(MultiplyChildrenMode() && AllowCollapseItems) {
                UpdateItemsVisibility(constraint, x => GetLength(x.DesiredSize));
            }
            var size = base.MeasureOverride(constraint);
            // A single child is stretched only when the constraint along the orientation is
            // finite.
            if(SingleChildStrechedMode(constraint))
                StretchSingleItem(constraint);
            if(IsSingleChild())
                IsSingleItemVisible = true;
            return size;
        }

        protected override Size ArrangeOverride(Size arrangeSize) {
            // Children added or removed between measure and arrange would be laid out with stale
            // visibility, so the panel remeasures. Resetting the count afterwards makes any later
            // arrange that runs without a measure remeasure as well.
            if(MultiplyChildrenMode() && IsChildrenCountInvalid()) {
                InvalidateMeasure();
            }
            ResetChildrenCountOnMeasure();
            return base.ArrangeOverride(arrangeSize);
        }

        void UpdateItemsVisibility(Size availableSize, Func<UIElement, double> getItemLength, bool setAllChildrenVisible = true) {
            double availableLength = GetLength(availableSize);
            double summaryLength = 0;
            List<double> lengths = new List<double>();
            // Clearing lengths and visibility left from an earlier pass lets each child report its
            // natural size.
            if(setAllChildrenVisible) {
                IterateChildren(x => {
                    SetLength(double.NaN, x);
                    x.Visibility = Visibility.Visible;
                });
            }
            IterateChildren(x => {
                x.Measure(availableSize);
                summaryLength += getItemLength(x);
                lengths.Add(getItemLength(x));
            });
            if(setAllChildrenVisible) {
                CalculateActualChildrenLength(lengths);
            }

            // Everything fits only if the sum is within the available length and that length
            // exceeds minChildrenLength, so a panel with almost no space still collapses items.
            if(summaryLength <= availableLength && availableLength > minChildrenLength) {
                AllItemsVisible.Do(x => x());
                IsSingleItemVisible = false;
                return;
            }
            CollapseExtraItems(summaryLength, availableLength, getItemLength);
        }
        /// <summary>
        /// Optional callback that runs when all items fit.
        /// </summary>
        protected virtual Action AllItemsVisible { get; set; }
        /// <summary>
        /// Always collapses at least one item. Example collapsing from the end with
        /// CanCollapseAllChildren false: four items of 40 with 100 available sum to 160. Collapsing
        /// index 3 leaves 120 and index 2 leaves 80, which fits, so two items stay visible.
        /// </summary>
        protected virtual void CollapseExtraItems(double summaryLength, double availableLength, Func<UIElement, double> getItemLength) {
            int index = GetBeginIndex();
            double fullAvailableLength = availableLength > minChildrenLength ? availableLength : 0;
            int visibleItemsCount = Children.Count;
            do {
                var currentItem = Children[index];
                summaryLength -= getItemLength(currentItem);
                Children[index].Visibility = Visibility.Collapsed;
                visibleItemsCount--;
            } while(summaryLength > fullAvailableLength && !IsLastElement(ref index));
            IsSingleItemVisible = visibleItemsCount == 1;
        }
        int GetBeginIndex() {
            return (CollapseFromFirstItem() ? 0 : Children.Count - 1);
        }
        /// <summary>
        /// Moves index toward the far end and reports when it reaches the stop index; the stop
        /// excludes the final item unless CanCollapseAllChildren is true.
        /// </summary>
        bool IsLastElement(ref int index) {
            var bottomElementIndex = Children.Count - (CanCollapseAllChildren ? 0 : 1);
            var topElementIndex = CanCollapseAllChildren ? -1 : 0;
            return CollapseFromFirstItem() ? ++index == bottomElementIndex : --index == topElementIndex;
        }
        /// <summary>
        /// Collapsing starts at the first item when the summary item sits at the bottom, and at the
        /// last item otherwise.
        /// </summary>
        protected virtual bool CollapseFromFirstItem() {
            return View.Accordion.SummaryItemPosition == SummaryItemPosition.Bottom;
        }

        void CalculateActualChildrenLength(List<double> lengths) {
            // ActualChildrenLength is set only when the mean length matches the first length
            // within e and exceeds minChildrenLength; for lengths 30, 30 and 30 it becomes 30.
            // Otherwise the previous value is kept.
            if(lengths.Any() && Math.Abs(lengths.Sum() / lengths.Count - lengths.First()) < e && lengths.First() > minChildrenLength) {
                ActualChildrenLength = lengths.First();
            }
        }

        void StretchSingleItem(Size constraint) {
            SetLength(GetLength(constraint), (FrameworkElement)Children[0]);
        }
        /// <summary>
        /// Sets Height for vertical panels and Width otherwise; passing NaN restores automatic
        /// sizing.
        /// </summary>
        void SetLength(double length, FrameworkElement element) {
            if(Orientation == Orientation.Vertical) {
                element.Height = length;
                return;
            }
            element.Width = length;
        }

        bool SingleChildStrechedMode(Size constraint) {
            return IsSingleChild() && StretchSingleChild && !double.IsPositiveInfinity(GetLength(constraint));
        }
        bool IsSingleChild() {
            return Children != null && Children.Count == 1;
        }
        bool MultiplyChildrenMode() {
            // With StretchSingleChild on, collapsing needs at least two children; otherwise one is
            // enough. An accordion must also be reachable through the current view.
            return Children != null ? (Children.Count > (StretchSingleChild ? 1 : 0) &&  View != null && View.Accordion != null) : false;
        }
        bool IsChildrenCountInvalid() {
            return Children != null && Children.Count > 0 && !(childrenCountOnMeasure == Children.Count);
        }

        double GetLength(Size size) {
            return Orientation != Orientation.Vertical ? size.Width : size.Height;
        }
        void ResetChildrenCountOnMeasure() {
            childrenCountOnMeasure = -1;
        }

        protected virtual void IterateChildren(Action<FrameworkElement> action) {
            foreach(UIElement item in Children) {
                action((FrameworkElement)item);
            }
        }

        /// <summary>
        /// Resolved through AccordionView.GetCurrentView on each access.
        /// </summary>
        protected AccordionView View { get { return AccordionView.GetCurrentView(this); } }
        public static readonly DependencyProperty StretchSingleChildProperty;
        public static readonly DependencyProperty AllowCollapseItemsProperty;
        public static readonly DependencyProperty ActualChildrenLengthProperty;
        public static readonly DependencyProperty IsSingleItemVisibleProperty;
        static readonly DependencyPropertyKey IsSingleItemVisiblePropertyKey;

        public bool StretchSingleChild {
            get { return (bool)GetValue(StretchSingleChildProperty); }
            set { SetValue(StretchSingleChildProperty, value); }
        }

        public bool AllowCollapseItems {
            get { return (bool)GetValue(AllowCollapseItemsProperty); }
            set { SetValue(AllowCollapseItemsProperty, value); }
        }

        public double ActualChildrenLength {
            get { return (double)GetValue(ActualChildrenLengthProperty); }
            set { SetValue(ActualChildrenLengthProperty, value); }
        }

        public bool IsSingleItemVisible {
            get { return (bool)GetValue(IsSingleItemVisibleProperty); }
            // Read-only outside the class; the measure and collapse logic writes it.
            private set { SetValue(IsSingleItemVisiblePropertyKey, value); }
        }
    }
}
