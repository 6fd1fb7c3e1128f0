/*
 * Lays out the items of an IList ItemsSource as child containers on a row and column grid, placing
 * each item with the position the getPosition delegate returns for it (row, column, spans and
 * per-item counts). Vertical scrolling counts rows, not pixels: the extent is the row count, and
 * the viewport is the available height divided by the item min size. Scroll and viewport changes
 * move a [topIndex, bottomIndex) row window. The window fills a sorted set of visible source
 * indexes from two orderings the items source manager supplies, and containers are recycled or
 * created for those indexes. Each container carries a ChildInfo with a wanted (visible) and a
 * shown (actualVisible) flag; measure collapses unshown containers, and arrange places the rest.
 * Shown flags are applied at once or in shuffled background batches marshalled through the
 * Dispatcher, after which containers for all remaining items may be prebuilt in idle batches, and
 * newly shown containers can fade in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Scheduling.Panels
{
    public abstract class ItemsContainerGridPanel<TChild> : ItemsScrollPanel<TChild>, IItemsContainerGridPanel where TChild : FrameworkElement
    {
        /// <summary>
        /// Attached property that holds each container's ChildInfo; every layout and visibility
        /// step reads it through GetInfo.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty InfoProperty;
        public static readonly DependencyProperty AllowScrollProperty;
        public static readonly DependencyProperty ItemMinSizeProperty;
        public static readonly DependencyProperty AutoSizeProperty;
        public static readonly DependencyProperty ScrollOffsetProperty;
        public static readonly DependencyProperty RowsCountProperty;
        public static readonly DependencyProperty AdditionalRowsCountProperty;
        public static readonly DependencyProperty ColumnsCountProperty;
        public static readonly DependencyProperty DeferredRenderingProperty;
        public static readonly DependencyProperty DeferredRenderingRangeProperty;
        public static readonly DependencyProperty DeferredChildGenerationRangeProperty;
        public static readonly DependencyProperty IsOpacityAnimationEnabledProperty;
        public static readonly DependencyProperty OpacityAnimationProperty;
        /// <summary>
        /// Registers the properties: RowsCount and AdditionalRowsCount changes recompute the
        /// extent, ColumnsCount invalidates measure, ScrollOffset is forwarded to the vertical
        /// scroll offset, and ItemMinSize and AutoSize affect measure; DeferredChildGenerationRange
        /// defaults to 20 items per background batch.
        /// </summary>
        static ItemsContainerGridPanel()
        {
            DependencyPropertyRegistrator<ItemsContainerGridPanel<TChild>>.New()
                .OverrideMetadata(RotatablePanelBase.OrientationProperty, DefaultValues.ItemsContainerGridPanel.Orientation)
                .RegisterAttached<FrameworkElement, ChildInfo>(x => GetInfo(x), out InfoProperty, null)
                .Register(x => x.AllowScroll, out AllowScrollProperty, true)
                .Register(x => x.ItemMinSize, out ItemMinSizeProperty, DefaultValues.ItemsContainerGridPanel.ItemMinSize, FrameworkPropertyMetadataOptions.AffectsMeasure)
                .Register(x => x.AutoSize, out AutoSizeProperty, DefaultValues.ItemsContainerGridPanel.AutoSize, FrameworkPropertyMetadataOptions.AffectsMeasure)
                .Register(x => x.ScrollOffset, out ScrollOffsetProperty, DefaultValues.ItemsContainerGridPanel.ScrollOffset, (x, oldValue, newValue) => x.OnScrollOffsetChanged(oldValue, newValue))
                .Register(x => x.RowsCount, out RowsCountProperty, DefaultValues.ItemsContainerGridPanel.RowsCount, x => x.CalculateExtentCore())
                .Register(x => x.AdditionalRowsCount, out AdditionalRowsCountProperty, 0d, x => x.CalculateExtentCore())
                .Register(x => x.ColumnsCount, out ColumnsCountProperty, DefaultValues.ItemsContainerGridPanel.ColumnsCount, x => x.OnColumnsCountChanged())
                .Register(x => x.DeferredRendering, out DeferredRenderingProperty, DefaultValues.ItemsContainerGridPanel.DeferredRendering)
                .Register(x => x.DeferredRenderingRange, out DeferredRenderingRangeProperty, DefaultValues.ItemsContainerGridPanel.DeferredRenderingRange)
                .Register(x => x.DeferredChildGenerationRange, out DeferredChildGenerationRangeProperty, 20)
                .Register(x => x.IsOpacityAnimationEnabled, out IsOpacityAnimationEnabledProperty, DefaultValues.ItemsContainerGridPanel.IsOpacityAnimationEnabled)
                .Register(x => x.OpacityAnimation, out OpacityAnimationProperty, (DoubleAnimation)null);
        }

        /// <summary>
        /// Containers created by GenerateChildren but not yet in ChildrenCore; MeasureOverrideCore
        /// moves them in, so code that looks at every container concatenates both collections.
        /// </summary>
        private List<TChild> childrenToAdd = new List<TChild>();
        /// <summary>
        /// Whole-row scroll offset last applied to the window; OnOffsetChanged shifts the window by
        /// the difference between a new offset and this value.
        /// </summary>
        private int offset;
        /// <summary>
        /// Rows the window currently spans; OnViewportChanged adds the change in this value to
        /// bottomIndex.
        /// </summary>
        private double viewport;
        /// <summary>
        /// Top edge of the row window; items ending at or above it are not visible.
        /// </summary>
        private double topIndex;
        /// <summary>
        /// Bottom edge of the row window; items starting at or below it are not visible.
        /// </summary>
        private double bottomIndex;
        /// <summary>
        /// While true, OnVisibleIndexesChanged leaves containers untouched, so the window can be
        /// rebuilt in several steps during an ItemsSource swap.
        /// </summary>
        private bool lockVisibleIndexes;
        /// <summary>
        /// While true, OnVisibleIndexesChanged runs even when the visible set is unchanged and
        /// first tries CanReuseOldItem matches.
        /// </summary>
        private bool forceVisibleIndexes;
        /// <summary>
        /// Supplies the row-ordered item lists that visibility scans and extent rely on.
        /// </summary>
        private readonly ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager;
        /// <summary>
        /// Maps a source item to its grid position; used whenever a container is bound to a new
        /// item and when pruning the visible set.
        /// </summary>
        private readonly Func<object, ItemsContainerGridPanelData.Position> getPosition;
        /// <summary>
        /// Row height measured from a container when ItemMinSize is 0 and AutoSize is off; cleared
        /// at the start of each measure pass.
        /// </summary>
        private double? defaultItemMinSize;
        /// <summary>
        /// Set when the measured row height came out 0, so AfterArrangeOverride requests another
        /// measure.
        /// </summary>
        private bool remeasure;
        /// <summary>
        /// Operations of the current generation batch: the first does the work, the second is a
        /// Render-priority yield; both are kept so a stop can abort them.
        /// </summary>
        private DispatcherOperation
            generateChildren_op1,
            generateChildren_op2;
        /// <summary>
        /// Cancels the background generation loop; null when none is running.
        /// </summary>
        private CancellationTokenSource generateChildren_cancellationTokenSource;
        /// <summary>
        /// Idle-priority operation that decides whether background generation starts.
        /// </summary>
        private DispatcherOperation generateChildren_startOp;
        /// <summary>
        /// Operations of the current reveal batch, kept for abort in the same way as the generation
        /// pair.
        /// </summary>
        private DispatcherOperation
            showChildren_op1,
            showChildren_op2;
        /// <summary>
        /// Cancels the deferred reveal loop; null when none is running.
        /// </summary>
        private CancellationTokenSource showChildren_cancellationTokenSource;
        /// <summary>
        /// Background-priority operation that starts the deferred reveal.
        /// </summary>
        private DispatcherOperation showChildren_startOp;
        /// <summary>
        /// Turned off once every item has a container or the source is null, and turned back on by
        /// an ItemsSource change; it gates GenerateChildrenAsync.
        /// </summary>
        private bool allowGenerateChildrenAsync = true;
        /// <summary>
        /// Shared by all panels of this generic type for shuffling reveal order.
        /// </summary>
        private static Random rng = new Random();

        /// <summary>
        /// Lets the derived panel apply an opacity value to a container; used for fade-in and for
        /// forcing full opacity.
        /// </summary>
        protected abstract void SetOpacity(TChild child, double value);
        internal static ChildInfo GetInfo(FrameworkElement obj)
        {
            return (ChildInfo)obj.GetValue(InfoProperty);
        }
        static void SetInfo(FrameworkElement obj, ChildInfo value)
        {
            obj.SetValue(InfoProperty, value);
        }
        /// <summary>
        /// Per-container state: pos is the bound item's grid position, data carries the bound
        /// SourceIndex (-1 means free for reuse), visible means the current window wants it, and
        /// actualVisible means measure should show it.
        /// </summary>
        internal class ChildInfo
        {
            public ItemsContainerGridPanelData.Position pos;
            public bool visible;
            public IItemData data;
            public bool actualVisible;
        }
        public bool AllowScroll
        {
            get { return (bool)GetValue(AllowScrollProperty); }
            set { SetValue(AllowScrollProperty, value); }
        }
        public double ItemMinSize
        {
            get { return (double)GetValue(ItemMinSizeProperty); }
            set { SetValue(ItemMinSizeProperty, value); }
        }
        public bool AutoSize
        {
            get { return (bool)GetValue(AutoSizeProperty); }
            set { SetValue(AutoSizeProperty, value); }
        }
        public double ScrollOffset
        {
            get { return (double)GetValue(ScrollOffsetProperty); }
            set { SetValue(ScrollOffsetProperty, value); }
        }
        public double RowsCount
        {
            get { return (double)GetValue(RowsCountProperty); }
            set { SetValue(RowsCountProperty, value); }
        }
        public double AdditionalRowsCount
        {
            get { return (double)GetValue(AdditionalRowsCountProperty); }
            set { SetValue(AdditionalRowsCountProperty, value); }
        }
        public double ColumnsCount
        {
            get { return (double)GetValue(ColumnsCountProperty); }
            set { SetValue(ColumnsCountProperty, value); }
        }
        public bool DeferredRendering
        {
            get { return (bool)GetValue(DeferredRenderingProperty); }
            set { SetValue(DeferredRenderingProperty, value); }
        }
        public int DeferredRenderingRange
        {
            get { return (int)GetValue(DeferredRenderingRangeProperty); }
            set { SetValue(DeferredRenderingRangeProperty, value); }
        }
        public int DeferredChildGenerationRange
        {
            get { return (int)GetValue(DeferredChildGenerationRangeProperty); }
            set { SetValue(DeferredChildGenerationRangeProperty, value); }
        }
        public bool IsOpacityAnimationEnabled
        {
            get { return (bool)GetValue(IsOpacityAnimationEnabledProperty); }
            set { SetValue(IsOpacityAnimationEnabledProperty, value); }
        }
        public DoubleAnimation OpacityAnimation
        {
            get { return (DoubleAnimation)GetValue(OpacityAnimationProperty); }
            set { SetValue(OpacityAnimationProperty, value); }
        }

        /// <summary>
        /// With no manager given, a default ItemsSourceManager is used. The collections start empty
        /// so extent and window code can run before any source is set.
        /// </summary>
        protected ItemsContainerGridPanel(Func<object, ItemsContainerGridPanelData.Position> getPosition, ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager = null)
        {
            if (itemsSourceManager == null)
                itemsSourceManager = new ItemsContainerGridPanelData.ItemsSourceManager();
            this.getPosition = getPosition;
            this.itemsSourceManager = itemsSourceManager;
            VisibleIndexes = new SortedSet<int>();
            OrderByRow = new List<ItemsContainerGridPanelData.ItemInfo>();
            OrderByRowIndexes = new List<int>();
            OrderByRowPlusRowSpan = new List<ItemsContainerGridPanelData.ItemInfo>();
            OrderByRowPlusRowSpanIndexes = new List<int>();
        }

        /// <summary>
        /// Fade-in needs both the flag and an animation; with either missing, shown containers get
        /// opacity 1 at once.
        /// </summary>
        bool ActualIsOpacityAnimationEnabled
        {
            get { return IsOpacityAnimationEnabled && OpacityAnimation != null; }
        }
        protected override Orientation LogicalOrientation
        {
            get { return Orientation.Vertical; }
        }
        /// <summary>
        /// Rows the grid spans: RowsCount, or the end row of the last OrderByRowPlusRowSpan entry,
        /// plus AdditionalRowsCount; also used as the scroll extent.
        /// </summary>
        protected double ActualRowsCount { get; private set; }
        protected double LastRowIndex { get; private set; }
        /// <summary>
        /// Rows that fit the last measured height, before capping by the extent.
        /// </summary>
        protected double MaxViewport { get; private set; }
        /// <summary>
        /// Source indexes whose rows overlap the current window.
        /// </summary>
        SortedSet<int> VisibleIndexes { get; set; }
        List<ItemsContainerGridPanelData.ItemInfo> OrderByRow { get; set; }
        List<int> OrderByRowIndexes { get; set; }
        List<ItemsContainerGridPanelData.ItemInfo> OrderByRowPlusRowSpan { get; set; }
        List<int> OrderByRowPlusRowSpanIndexes { get; set; }

        protected virtual void OnColumnsCountChanged()
        {
            InvalidateMeasure();
        }
        /// <summary>
        /// With a size, MaxViewport becomes height divided by the scaled item min size; for example
        /// 300 px over 25 px rows gives 12 rows. Without a size the previous MaxViewport is kept,
        /// so extent changes can re-cap it. The viewport is the smaller of MaxViewport (NaN counts
        /// as 0) and the extent, so an 8-row grid in that space gets a viewport of 8.
        /// </summary>
        protected virtual void CalculateViewport(Size? size)
        {
            if (size != null)
                MaxViewport = size.Value.Height / StretchHelper.GetScaledSize(ItemMinSize);
            VScrollInfo.Viewport = Math.Min(double.IsNaN(MaxViewport) ? 0 : MaxViewport, VScrollInfo.Extent);
        }
        /// <summary>
        /// Pulls fresh row orderings from the manager before recomputing extent, because
        /// CalculateExtentCore and the visibility scans read these lists.
        /// </summary>
        protected virtual void CalculateExtent()
        {
            List<ItemsContainerGridPanelData.ItemInfo> orderByRow;
            List<int> orderByRowIndexes;
            List<ItemsContainerGridPanelData.ItemInfo> orderByRowPlusRowSpan;
            List<int> orderByRowPlusRowSpanIndexes;
            itemsSourceManager.GetItemsSourceInfo(this, out orderByRow, out orderByRowIndexes, out orderByRowPlusRowSpan, out orderByRowPlusRowSpanIndexes);
            OrderByRow = orderByRow;
            OrderByRowIndexes = orderByRowIndexes;
            OrderByRowPlusRowSpan = orderByRowPlusRowSpan;
            OrderByRowPlusRowSpanIndexes = orderByRowPlusRowSpanIndexes;
            CalculateExtentCore();
            CalculateViewport(null);
        }

        /// <summary>
        /// Stops any reveal or generation work tied to the old source and re-enables prebuilding
        /// before the manager indexes the new source. The scroll offset is kept in offset so the
        /// window can be restored.
        /// </summary>
        protected override void OnItemsSourceChanged(IList oldValue, IList newValue)
        {
            StopShowChildrenAsync();
            StopGenerateChildrenAsync();
            allowGenerateChildrenAsync = true;
            base.OnItemsSourceChanged(oldValue, newValue);
            itemsSourceManager.Init(this, getPosition, newValue);
            offset = (int)VScrollInfo.Offset;
            // Swapping one source for another keeps the containers but unbinds them, so they can
            // be rebound instead of recreated.
            if (oldValue != null && newValue != null)
            {
                // The window is rebuilt from row 0 and then shifted, and containers stay untouched
                // until the final visible set is known.
                lockVisibleIndexes = true;
                Clear(false);
                // Offset 0 lays the window over the top rows for the current viewport.
                OnViewportChanged(VScrollInfo.Viewport, (int)VScrollInfo.Extent, 0);
                // offset is set to 0 and the saved value passed as the new offset, so the window
                // shifts by the full saved offset; with a 0 extent the offset resets instead.
                var oldOffset = offset;
                offset = 0;
                OnOffsetChanged(oldOffset, (int)VScrollInfo.Extent);
                lockVisibleIndexes = false;
                forceVisibleIndexes = true;
                // Replays the visible set against an empty previous set, which forces every
                // visible index through reuse or assignment.
                OnVisibleIndexesChanged(new int[0], VisibleIndexes);
                forceVisibleIndexes = false;
            }
            else
            {
                // Gaining or losing a source discards every container and restarts from the saved
                // offset.
                Clear(true);
                var oldOffset = offset;
                offset = 0;
                OnOffsetChanged(oldOffset, (int)VScrollInfo.Extent);
            }
            InvalidateMeasure();
        }
        /// <summary>
        /// Only whole-source replacement is handled; in-place collection changes throw.
        /// </summary>
        protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Orientation changes throw away all containers; the offset is recorded first so Clear and
        /// later scrolling start from it.
        /// </summary>
        protected override void OnOrientationChanged(Orientation oldValue, Orientation newValue)
        {
            base.OnOrientationChanged(oldValue, newValue);
            offset = (int)VScrollInfo.Offset;
            if (ItemsSource != null)
                Clear(true);
        }
        /// <summary>
        /// The double offset is truncated to whole rows for the window. The fractional part is
        /// applied as a pixel shift in ArrangeOverrideCore.
        /// </summary>
        protected override void OnVOffsetChanged(double oldValue, double newValue)
        {
            base.OnVOffsetChanged(oldValue, newValue);
            OnOffsetChanged((int)newValue, (int)VScrollInfo.Extent);
            InvalidateMeasure();
            InvalidateArrange();
        }
        /// <summary>
        /// Applies the bindable ScrollOffset to the scroll info's offset.
        /// </summary>
        private void OnScrollOffsetChanged(double oldValue, double newValue)
        {
            VScrollInfo.Offset = newValue;
        }
        /// <summary>
        /// While containers are still queued, measure is requested again so they get added.
        /// Otherwise containers outside the visible set are hidden, and a remeasure follows only if
        /// one changed.
        /// </summary>
        protected override void InvalidateMeasureInternal()
        {
            if (childrenToAdd.Any())
            {
                InvalidateMeasure();
                return;
            }
            if (HideInvisibleChildren(true))
                InvalidateMeasure();
        }


        /// <summary>
        /// Clearing defaultItemMinSize lets InitItemMinSize measure a fresh row height. The window
        /// is then resized to the viewport derived from this pass's size before scroll info is
        /// published.
        /// </summary>
        protected override Size BeforeMeasureOverride(Size avSize)
        {
            defaultItemMinSize = null;
            var result = base.BeforeMeasureOverride(avSize);
            CalculateViewport(result);
            OnViewportChanged(VScrollInfo.Viewport, (int)VScrollInfo.Extent, offset);
            InvalidateScrollInfo();
            return result;
        }
        /// <summary>
        /// Adds queued containers, orders them by source index, then measures each: hidden ones are
        /// collapsed, ones with an empty or negative-span position are measured with Size.Empty,
        /// and the rest are shown and measured with their grid slot.
        /// </summary>
        protected override Size MeasureOverrideCore(Size avSize)
        {
            foreach (var item in childrenToAdd)
            {
                InitChildProperties(item);
                ChildrenCore.Add(item);
            }
            childrenToAdd.Clear();
            // Keeps ChildrenCore in source-index order, so arrange's rising z-index stacks later
            // items above earlier ones.
            SortChildrenCoreCollection(ChildrenCore.OrderBy(x => ItemData.GetItemData(x).SourceIndex).ToList());
            var animator = ActualIsOpacityAnimationEnabled ? new OpacityAnimator(this) : null;
            var zIndex = int.MaxValue;
            foreach (var child in ChildrenCore)
            {
                var info = GetInfo(child);
                if (!info.actualVisible)
                {
                    child.Visibility = Visibility.Collapsed;
                    // Collapsed containers get z-indexes counting down from int.MaxValue, apart
                    // from the 0-upward range arrange gives shown ones.
                    Panel.SetZIndex(child, zIndex--);
                }
                else if ((info.pos == ItemsContainerGridPanelData.Position.Empty) || (info.pos.ColumnSpan < 0) || (info.pos.RowSpan < 0))
                    MeasureChild(child, Size.Empty);
                else
                {
                    // With no animator a shown container jumps to full opacity. Otherwise only a
                    // container coming out of Collapsed starts at 0 and joins the fade, so already
                    // visible ones keep their opacity.
                    if (animator == null)
                    {
                        SetOpacity(child, 1);
                        child.Visibility = Visibility.Visible;
                    }
                    else if (child.Visibility == Visibility.Collapsed)
                    {
                        SetOpacity(child, 0);
                        child.Visibility = Visibility.Visible;
                        animator.AddChild(child);
                    }
                    info.data.Invalidate(ItemsSource);
                    InitItemMinSize(child);
                    // A non-NaN ColumnsCount overrides the item's own column count; for example
                    // 700 px, 7 columns and a span of 2 give floor(700 / 7 * 2) = 200.
                    var avWidth = GetChildNormalizedCommonWidth(avSize.Width, info.pos.ColumnSpan, (!double.IsNaN(ColumnsCount) ? ColumnsCount : info.pos.ColumnsCount));
                    // A NaN per-item row count falls back to ActualRowsCount, the same choice
                    // arrange makes.
                    var avHeight = GetChildNormalizedCommonHeight(avSize.Height, info.pos.RowSpan, info.pos.RowsCountIsNaN ? ActualRowsCount : info.pos.RowsCount);
                    var avChildSize = new Size(avWidth, avHeight);
                    MeasureChild(child, avChildSize);
                }
            }
            if (animator != null)
                animator.Start();
            // Desired height is row height times row count, capped at the available height and
            // replaced by it when NaN; 25 px by 10 rows is 250, cut to 200 if only 200 is
            // available.
            var height = GetItemMinSize() * ActualRowsCount;
            if (double.IsNaN(height) || height > avSize.Height)
                height = avSize.Height;
            var width = avSize.Width;
            // With unbounded width, the panel asks for the width at which every shown item gets
            // its desired width: desired width times column count over column span, so 120 px at
            // span 2 of 7 columns needs 420.
            if (double.IsPositiveInfinity(width))
            {
                var maxWidth = 0d;
                foreach (var child in ChildrenCore)
                {
                    var info = GetInfo(child);
                    if (info.actualVisible && (info.pos != ItemsContainerGridPanelData.Position.Empty))
                    {
                        var desiredItemWidth = GetDesiredSize(child, false).Width;
                        var columnsCount = !double.IsNaN(ColumnsCount) ? ColumnsCount : info.pos.ColumnsCount;
                        maxWidth = Math.Max(maxWidth, desiredItemWidth * columnsCount / info.pos.ColumnSpan);
                    }
                }
                width = maxWidth;
            }
            return new Size(width, height);
        }
        /// <summary>
        /// Left and top are the sizes of the columns and rows before the item (a span from 0 to its
        /// column or row); width and height are the sizes of its own spans. The pixel offsets are
        /// added last.
        /// </summary>
        internal virtual Rect GetItemArrangeRect(ChildInfo info, Rect avRect, double logicalColumnsCount, double logicalRowsCount, double hPxOffset, double vPxOffset)
        {
            var left = GetChildNormalizedWidth(avRect.Width, 0, info.pos.Column, logicalColumnsCount);
            var top = GetChildNormalizedHeight(avRect.Height, 0, info.pos.Row, logicalRowsCount);
            var width = GetChildNormalizedWidth(avRect.Width, info.pos.Column, info.pos.ColumnSpan, logicalColumnsCount);
            var height = GetChildNormalizedHeight(avRect.Height, info.pos.Row, info.pos.RowSpan, logicalRowsCount);
            return new Rect(left + hPxOffset, top + vPxOffset, width, height);
        }
        /// <summary>
        /// Shown containers are placed in grid order with rising z-index. The vertical pixel shift
        /// is the scroll offset in rows times the row height; for example an offset of 3.5 rows at
        /// 25 px moves everything up 87.5 px.
        /// </summary>
        protected override Rect ArrangeOverrideCore(Rect avRect)
        {
            var zIndex = 0;
            var vPxOffset = -VScrollInfo.Offset * GetItemMinSize();
            foreach (var child in ChildrenCore)
            {
                var info = GetInfo(child);
                if (info.actualVisible)
                {
                    // Containers with no usable position are placed at the bottom-right corner of
                    // the available rect at their desired size.
                    if ((info.pos == ItemsContainerGridPanelData.Position.Empty) || (info.pos.ColumnSpan < 0) || (info.pos.RowSpan < 0))
                        ArrangeChild(child, new Rect(avRect.Right, avRect.Bottom, child.DesiredSize.Width, child.DesiredSize.Height));
                    else
                    {
                        var logicalColumnsCount = !double.IsNaN(ColumnsCount) ? ColumnsCount : info.pos.ColumnsCount;
                        var logicalRowsCount = info.pos.RowsCountIsNaN ? ActualRowsCount : info.pos.RowsCount;
                        Panel.SetZIndex(child, zIndex++);
                        info.data.Invalidate(ItemsSource);
                        var rect = GetItemArrangeRect(info, avRect, logicalColumnsCount, logicalRowsCount, avRect.X, vPxOffset);
                        ArrangeChild(child, rect);
                    }
                }
            }
            return avRect;
        }
        /// <summary>
        /// A remeasure flagged during measure is requested here, after arrange, and the flag is
        /// cleared.
        /// </summary>
        protected override Rect AfterArrangeOverride(Rect avRect)
        {
            if (remeasure)
            {
                InvalidateMeasure();
                remeasure = false;
            }
            return base.AfterArrangeOverride(avRect);
        }
        private void ReMeasure()
        {
            remeasure = true;
        }

        /// <summary>
        /// Runs only when ItemMinSize is 0 and AutoSize is off, and only for the first container
        /// reaching it in a measure pass. That container is measured unconstrained and its desired
        /// height becomes the row height; a 0 height flags another measure for when content has a
        /// size.
        /// </summary>
        void InitItemMinSize(TChild child)
        {
            if (AutoSize || ItemMinSize != 0d)
                return;
            if (defaultItemMinSize != null)
                return;
            child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            defaultItemMinSize = GetDesiredSize(child, false).Height;
            if (defaultItemMinSize == 0)
                ReMeasure();
        }
        /// <summary>
        /// The measured row height wins over the scaled ItemMinSize whenever one was taken this
        /// pass.
        /// </summary>
        internal double GetItemMinSize()
        {
            return defaultItemMinSize ?? StretchHelper.GetScaledSize(ItemMinSize);
        }
        double GetChildNormalizedCommonWidth(double avWidth, double columnSpan, double columnsCount)
        {
            return Math.Floor(avWidth / columnsCount * columnSpan);
        }
        /// <summary>
        /// Without AutoSize, or when the height cannot fit every row at min size, the slot is
        /// floor(min size * row span). Otherwise rows stretch evenly: 400 px over 10 rows with a
        /// span of 2 gives 80.
        /// </summary>
        double GetChildNormalizedCommonHeight(double avHeight, double rowSpan, double rowsCount)
        {
            var itemMinSize = GetItemMinSize();
            if (!AutoSize || avHeight <= rowsCount * itemMinSize)
                return Math.Floor(itemMinSize * rowSpan);
            return Math.Floor(avHeight / rowsCount * rowSpan);
        }
        internal double GetChildNormalizedWidth(double avWidth, double column, double columnSpan, double columnsCount)
        {
            return GetChildNormalizedSize(0.0, avWidth, column, columnSpan, columnsCount);
        }
        /// <summary>
        /// Chooses the same fixed or stretched mode as the measure slot, but a stretched height
        /// sums StretchHelper's per-row sizes so positions line up with neighbours.
        /// </summary>
        internal double GetChildNormalizedHeight(double avHeight, double row, double rowSpan, double rowsCount)
        {
            var itemMinSize = GetItemMinSize();
            if (!AutoSize)
                return itemMinSize * rowSpan;
            if (avHeight <= rowsCount * itemMinSize)
                return itemMinSize * rowSpan;
            return GetChildNormalizedSize(itemMinSize, avHeight, row, rowSpan, rowsCount);
        }
        /// <summary>
        /// Sums the stretched size of each row from row onward, running ceil(rowSpan) times. For a
        /// fractional span the unused part of the last row is taken off: for a span of 1.5 two rows
        /// are summed and half of the second is removed. A span of 0 gives 0.
        /// </summary>
        static double GetChildNormalizedSize(double itemMinSize, double avHeight, double row, double rowSpan, double rowsCount)
        {
            var result = 0.0;
            var stretchSize = 0.0;
            for (var i = 0; i < rowSpan; i++)
            {
                stretchSize = StretchHelper.GetStretchedSize(itemMinSize, avHeight, rowsCount, row + i);
                result += stretchSize;
            }
            var remainder = rowSpan % 1;
            if (remainder > 0)
                result -= stretchSize * (1 - remainder);
            return result;
        }


        /// <summary>
        /// Sets ActualRowsCount from RowsCount or from the last OrderByRowPlusRowSpan entry's end
        /// row, then adds AdditionalRowsCount. For example, an item at row 8 spanning 2 plus 1
        /// extra row gives 11. The extent and window are updated only when the count changed.
        /// </summary>
        void CalculateExtentCore()
        {
            var prevActualRowsCount = ActualRowsCount;
            ActualRowsCount = 0;
            if (double.IsNaN(RowsCount))
            {
                // An empty or missing source leaves the count at 0 before the additional rows are
                // added.
                if (ItemsSource != null && ItemsSource.Count > 0)
                {
                    var test = OrderByRowPlusRowSpan.Last();
                    ActualRowsCount = test.Pos.Row + test.Pos.RowSpan;
                }
            }
            else
                ActualRowsCount = RowsCount;
            ActualRowsCount += AdditionalRowsCount;
            if (prevActualRowsCount != ActualRowsCount)
            {
                VScrollInfo.Extent = ActualRowsCount;
                OnExtentChanged(prevActualRowsCount, VScrollInfo.Extent);
            }
        }
        /// <summary>
        /// A new extent can cap the window's row count, so the window is recomputed with the
        /// current viewport.
        /// </summary>
        private void OnExtentChanged(double oldValue, double newValue)
        {
            OnViewportChanged(VScrollInfo.Viewport, newValue, offset);
        }
        /// <summary>
        /// Without scrolling the viewport is floored and clamped to [0, extent]. With scrolling one
        /// row is added for the partly visible bottom row, capped at the extent: 12.4 rows become
        /// 13.4. Only bottomIndex moves, by the change in row count.
        /// </summary>
        void OnViewportChanged(double newViewport, double extent, int offset)
        {
            if (!AllowScroll)
                newViewport = Math.Max(0, Math.Min(extent, Math.Floor(newViewport)));
            else
                newViewport = Math.Min(extent, newViewport + 1);
            var oldBottomIndex = bottomIndex;
            bottomIndex += newViewport - viewport;
            OnViewportChanged(topIndex, oldBottomIndex, topIndex, bottomIndex);
            viewport = newViewport;
        }
        /// <summary>
        /// A 0 extent just resets the offset. An unchanged offset only hides stray containers.
        /// Otherwise both window edges shift by the difference, so moving from offset 5 to 8 turns
        /// [5, 18.4) into [8, 21.4).
        /// </summary>
        void OnOffsetChanged(int newOffset, double extent)
        {
            if (extent == 0)
            {
                offset = 0;
                return;
            }
            var oldTopIndex = topIndex;
            var oldBottomIndex = bottomIndex;
            var deltaOffset = (newOffset - offset);
            if (deltaOffset == 0)
            {
                if (HideInvisibleChildren(true))
                    InvalidateMeasure();
                return;
            }
            topIndex += deltaOffset;
            bottomIndex += deltaOffset;
            OnViewportChanged(oldTopIndex, oldBottomIndex, topIndex, bottomIndex);
            offset = newOffset;
            InvalidateMeasure();
        }
        /// <summary>
        /// Updates VisibleIndexes for a moved or resized window, then passes the old and new sets
        /// to OnVisibleIndexesChanged.
        /// </summary>
        void OnViewportChanged(double oldTopIndex, double oldBottomIndex, double newTopIndex, double newBottomIndex)
        {
            var oldValue = VisibleIndexes.ToArray();
            // With no visible items there is nothing to extend from, so one ordered list is
            // scanned fully, picked by comparing the window centre with half of LastRowIndex.
            if (!VisibleIndexes.Any())
            {
                if ((newTopIndex + newBottomIndex) / 2.0 < LastRowIndex / 2.0)
                {
                    // Forward scan by start row: items ending at or above the top are skipped, and
                    // the first item starting at or below the bottom ends the scan.
                    for (var i = 0; i < OrderByRow.Count; i++)
                    {
                        var item = OrderByRow[i];
                        if (item.Pos.Row + item.Pos.RowSpan <= newTopIndex)
                            continue;
                        if (item.Pos.Row >= newBottomIndex)
                            break;
                        VisibleIndexes.Add(item.Index);
                    }
                }
                else
                {
                    // Backward scan of the OrderByRowPlusRowSpan list: items starting at or below
                    // the bottom are skipped, and the first item ending at or above the top ends
                    // the scan.
                    for (var i = OrderByRowPlusRowSpan.Count - 1; i >= 0; i--)
                    {
                        var item = OrderByRowPlusRowSpan[i];
                        if (item.Pos.Row >= newBottomIndex)
                            continue;
                        if (item.Pos.Row + item.Pos.RowSpan <= newTopIndex)
                            break;
                        VisibleIndexes.Add(item.Index);
                    }
                }
                OnVisibleIndexesChanged(oldValue, VisibleIndexes);
                return;
            }
            // When the bottom edge moved down, the forward scan resumes just past the OrderByRow
            // entry of the highest visible source index.
            if (oldBottomIndex < newBottomIndex)
            {
                var start = OrderByRowIndexes.IndexOf(VisibleIndexes.Max) + 1;
                for (var i = start; i < OrderByRow.Count; i++)
                {
                    var item = OrderByRow[i];
                    if (item.Pos.Row >= newBottomIndex)
                        break;
                    VisibleIndexes.Add(item.Index);
                }
            }
            // When the top edge moved up, the backward scan resumes just before the
            // OrderByRowPlusRowSpan entry of the lowest visible source index.
            if (newTopIndex < oldTopIndex)
            {
                var start = OrderByRowPlusRowSpanIndexes.IndexOf(VisibleIndexes.Min) - 1;
                for (var i = start; i >= 0; i--)
                {
                    var item = OrderByRowPlusRowSpan[i];
                    if (item.Pos.Row + item.Pos.RowSpan <= newTopIndex)
                        break;
                    VisibleIndexes.Add(item.Index);
                }
            }
            // Drops every index whose rows [Row, Row + RowSpan) no longer overlap the window,
            // re-reading positions through getPosition.
            foreach (var item in VisibleIndexes.ToArray())
            {
                var data = ItemsSource[item];
                var pos = getPosition(data);
                if (pos.Row + pos.RowSpan <= newTopIndex || pos.Row >= newBottomIndex)
                    VisibleIndexes.Remove(item);
            }
            OnVisibleIndexesChanged(oldValue, VisibleIndexes);
        }
        /// <summary>
        /// Binds containers to the visible set: each container either keeps its item, gives it up,
        /// or takes a new index, and only indexes left over get new containers.
        /// </summary>
        private void OnVisibleIndexesChanged(IEnumerable<int> oldValue, SortedSet<int> newValue)
        {
            if (lockVisibleIndexes)
                return;
            var oldV = oldValue.ToList();
            var newV = newValue.ToList();
            if (!forceVisibleIndexes && oldV.SequenceEqual(newV))
                return;
            // Every container counts, including ones still queued for the next measure.
            var children = ChildrenCore.Concat(childrenToAdd).Select(x => GetInfo(x)).ToList();
            var newSourceIndexes = new List<ChildInfo>();
            if (forceVisibleIndexes)
                ReuseChildren(newV, children);
            // Walks backward so RemoveAt leaves unvisited entries in place. Free containers are
            // set aside. Ones already showing a visible index keep it and drop out of both lists.
            // All others lose visible unless CanSurvive keeps it, and stay available for
            // rebinding.
            for (var i = children.Count - 1; i >= 0; i--)
            {
                var floater = children[i];
                if (floater.data.SourceIndex == -1)
                {
                    floater.visible = false;
                    newSourceIndexes.Add(floater);
                    children.RemoveAt(i);
                }
                else if (floater.data.SourceIndex > newValue.Max || floater.data.SourceIndex < newValue.Min)
                {
                    floater.visible = false;
                    if (CanSurvive(floater.data.Data))
                        floater.visible = true;
                }
                else
                {
                    if (newV.Contains(floater.data.SourceIndex))
                    {
                        floater.visible = true;
                        newV.Remove(floater.data.SourceIndex);
                        children.RemoveAt(i);
                    }
                    else
                    {
                        floater.visible = false;
                        if (CanSurvive(floater.data.Data))
                            floater.visible = true;
                    }
                }
            }
            // Leftover indexes go to free containers first, then to the remaining bound ones;
            // actualVisible is left for ShowChildren to settle.
            UseChildren(newV, newSourceIndexes, false);
            UseChildren(newV, children, false);
            // Free containers that got no index have their data invalidated with no source.
            newSourceIndexes.ForEach(x => x.data.Invalidate(null));
            // Only indexes that still lack a container get new ones, shown at once unless
            // rendering is deferred.
            GenerateChildren(newV.ToArray(), true, !DeferredRendering);
            ShowChildren();
        }
        /// <summary>
        /// A derived panel can return true to keep a container visible when its item leaves the
        /// window; by default nothing survives.
        /// </summary>
        protected virtual bool CanSurvive(object data)
        {
            return false;
        }
        /// <summary>
        /// A derived panel can return true to let a container built for an old item display a new
        /// one after a source swap; by default none qualify.
        /// </summary>
        protected virtual bool CanReuseOldItem(object oldItem, object newItem)
        {
            return false;
        }
        /// <summary>
        /// For each new visible index, the first unused container whose old data the derived panel
        /// accepts is rebound, repositioned and shown at once. Matched containers then hold an
        /// index in the set, so OnVisibleIndexesChanged keeps them, and each is matched at most
        /// once.
        /// </summary>
        void ReuseChildren(List<int> sourceIndexes, List<ChildInfo> children)
        {
            var childs = new List<ChildInfo>(children.Where(x => x.data.Data != null));
            foreach (var item in sourceIndexes)
            {
                var newItem = ItemsSource[item];
                var checkIndex = childs.FindIndex(x => CanReuseOldItem(x.data.Data, newItem));
                if (checkIndex != -1)
                {
                    var check = childs[checkIndex];
                    childs.RemoveAt(checkIndex);
                    check.data.SourceIndex = item;
                    check.data.Invalidate(ItemsSource);
                    check.pos = getPosition(newItem);
                    check.visible = check.actualVisible = true;
                }
            }
        }
        /// <summary>
        /// Pairs the two lists from their ends, the last index with the last container, removing
        /// both, until either runs out. With indexes [3, 4, 5] and two containers, 5 and 4 are
        /// bound and [3] is left for the caller. Both lists are modified in place.
        /// </summary>
        void UseChildren(List<int> sourceIndexes, List<ChildInfo> children, bool actualVisible)
        {
            for (var i = children.Count - 1; i >= 0; i--)
            {
                if (sourceIndexes.Count == 0)
                    break;
                var tmp = sourceIndexes.Last();
                var item = ItemsSource[tmp];
                var floater = children[i];
                floater.data.SourceIndex = tmp;
                floater.pos = getPosition(item);
                floater.visible = true;
                if (actualVisible)
                    floater.actualVisible = true;
                children.RemoveAt(i);
                sourceIndexes.RemoveAt(sourceIndexes.Count - 1);
            }
        }
        /// <summary>
        /// With removeChildren, containers are cleared and removed. Without it they stay in the
        /// panel but are unbound: SourceIndex -1, hidden and notified of the source change. In both
        /// cases the queue and visible set are emptied, the extent recomputed and the window reset
        /// to zero.
        /// </summary>
        void Clear(bool removeChildren)
        {
            if (ChildrenCore == null)
                return;
            if (removeChildren)
            {
                foreach (var child in ChildrenCore)
                    ClearChild(child);
                ChildrenCore.Clear();
            }
            else
            {
                var children = ChildrenCore.Select(x => GetInfo(x)).ToList();
                foreach (var child in children)
                {
                    child.data.SourceIndex = -1;
                    child.data.SourceChanged();
                    child.visible = child.actualVisible = false;
                }
            }
            childrenToAdd.Clear();
            VisibleIndexes.Clear();
            CalculateExtent();
            viewport = 0;
            topIndex = 0;
            bottomIndex = 0;
        }
        /// <summary>
        /// Hides shown containers whose index left the visible set, unless CanSurvive keeps them.
        /// It returns whether any changed, so callers remeasure only then.
        /// </summary>
        bool HideInvisibleChildren(bool includeChildrenToAdd)
        {
            var childrenCore = includeChildrenToAdd
                ? ChildrenCore.Concat(childrenToAdd)
                : ChildrenCore;
            var children = childrenCore.Select(x => GetInfo(x)).Where(x => x.actualVisible && !CanSurvive(x.data.Data) && !VisibleIndexes.Contains(x.data.SourceIndex)).ToList();
            if (children.Any())
            {
                children.ForEach(x =>
                    {
                        x.actualVisible = x.visible = false;
                    });
                return true;
            }
            return false;
        }
        /// <summary>
        /// Creates a container per index with its data bound and ChildInfo attached, and queues it
        /// for the next measure pass. An empty input does nothing and does not invalidate.
        /// </summary>
        void GenerateChildren(IEnumerable<int> sourceIndexes, bool visible, bool actualVisible)
        {
            if (!sourceIndexes.Any())
                return;
            foreach (var i in sourceIndexes)
            {
                var data = CreateItemData();
                data.SourceIndex = i;
                data.Invalidate(ItemsSource);
                var child = CreateChild(data);
                SetInfo(child, new ChildInfo { pos = getPosition(ItemsSource[i]), data = data, visible = visible, actualVisible = actualVisible });
                childrenToAdd.Add(child);
            }
            InvalidateMeasure();
        }
        /// <summary>
        /// Prebuilds containers for items that have none. At ApplicationIdle it collects every
        /// index lacking a container; if none are left, prebuilding is turned off until the source
        /// changes. Free containers, if any, make each batch try them before creating new ones.
        /// </summary>
        void GenerateChildrenAsync()
        {
            StopGenerateChildrenAsync();
            if (!allowGenerateChildrenAsync)
                return;
            generateChildren_startOp = Dispatcher.BeginInvoke(new Action(() =>
            {
                if (ItemsSource == null)
                {
                    allowGenerateChildrenAsync = false;
                    return;
                }
                var toGenerate = new HashSet<int>();
                for (var i = 0; i < ItemsSource.Count; i++)
                    toGenerate.Add(i);
                var floaters = ChildrenCore.Concat(childrenToAdd).Select(x => GetInfo(x)).ToList();
                var floatersToRemove = new List<ChildInfo>();
                foreach (var floater in floaters)
                {
                    var index = floater.data.SourceIndex;
                    if (index == -1)
                        floatersToRemove.Add(floater);
                    else
                        toGenerate.Remove(index);
                }
                if (toGenerate.Count == 0)
                {
                    allowGenerateChildrenAsync = false;
                    return;
                }
                var useUnusedChildren = floatersToRemove.Count > 0;
                StartGenerateChildrenAsync(toGenerate, useUnusedChildren);
            }), DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// The batch size is read once here, and the loop runs as a long-running task on the
        /// default scheduler, off the UI thread.
        /// </summary>
        private void StartGenerateChildrenAsync(HashSet<int> children, bool useUnusedChildren)
        {
            generateChildren_cancellationTokenSource = new CancellationTokenSource();
            var token = generateChildren_cancellationTokenSource.Token;
            var range = DeferredChildGenerationRange;
            Task.Factory.StartNew(() => { GenerateChildrenAsync(children, range, token, useUnusedChildren); }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }
        /// <summary>
        /// Aborts the pending start, cancels the loop and aborts its queued batch and yield
        /// operations; without a running loop it returns after the start check.
        /// </summary>
        void StopGenerateChildrenAsync()
        {
            if (generateChildren_startOp != null)
            {
                generateChildren_startOp.Abort();
                generateChildren_startOp = null;
            }
            if (generateChildren_cancellationTokenSource == null)
                return;
            generateChildren_cancellationTokenSource.Cancel();
            if (generateChildren_op1 != null)
                generateChildren_op1.Abort();
            if (generateChildren_op2 != null)
                generateChildren_op2.Abort();
            generateChildren_op1 = null;
            generateChildren_op2 = null;
            generateChildren_cancellationTokenSource = null;
        }
        /// <summary>
        /// Runs on the worker thread. Each step takes up to range indexes and waits for an
        /// ApplicationIdle UI action to build their containers. It then waits on a Render-priority
        /// no-op so layout and rendering run between batches, and recurses. 95 missing items at
        /// range 20 take five steps.
        /// </summary>
        private void GenerateChildrenAsync(HashSet<int> children, int range, CancellationToken token, bool useUnusedChildren)
        {
            if (children.Count == 0)
                return;
            if (token.IsCancellationRequested)
                return;
            var childs = children.Take(range).ToList();
            childs.ForEach(x => children.Remove(x));
            if (token.IsCancellationRequested)
                return;
            var op = Dispatcher.BeginInvoke(new Action(() =>
            {
                // Free containers are rebound first. UseChildren removes the indexes it assigns
                // from childs, so GenerateChildren only creates containers for the rest.
                if (useUnusedChildren)
                {
                    if (token.IsCancellationRequested)
                        return;
                    var floatersToRemove = ChildrenCore.Concat(childrenToAdd).Select(x => GetInfo(x)).Where(x => x.data.SourceIndex == -1).ToList();
                    if (floatersToRemove.Count > 0)
                    {
                        UseChildren(childs, floatersToRemove, true);
                        InvalidateMeasure();
                    }
                }
                if (token.IsCancellationRequested)
                    return;
                GenerateChildren(childs, true, true);
            }), DispatcherPriority.ApplicationIdle);
            // The operation is stored for StopGenerateChildrenAsync, then the token is checked
            // again for a stop that came in before it was stored.
            generateChildren_op1 = op;
            if (token.IsCancellationRequested)
                op.Abort();
            else
                op.Wait();
            if (token.IsCancellationRequested)
                return;
            var yieldOp = Dispatcher.BeginInvoke(new Action(() => { }), DispatcherPriority.Render);
            generateChildren_op2 = yieldOp;
            if (token.IsCancellationRequested)
                yieldOp.Abort();
            else
                yieldOp.Wait();
            GenerateChildrenAsync(children, range, token, useUnusedChildren);
        }

        /// <summary>
        /// Background generation stops first so it cannot run alongside a new reveal. Without
        /// deferred rendering, shown flags copy wanted flags at once and prebuilding restarts when
        /// scrolling is allowed. Otherwise the reveal is batched.
        /// </summary>
        void ShowChildren()
        {
            StopGenerateChildrenAsync();
            if (!DeferredRendering)
            {
                var children = ChildrenCore.Concat(childrenToAdd).Select(x => GetInfo(x)).ToList();
                children.ForEach(x => x.actualVisible = x.visible);
                if (AllowScroll)
                    GenerateChildrenAsync();
            }
            else
                ShowChildrenAsync();
        }
        /// <summary>
        /// Containers no longer wanted are hidden immediately. Wanted ones are revealed later,
        /// starting at Background priority, from a list taken now.
        /// </summary>
        void ShowChildrenAsync()
        {
            StopShowChildrenAsync();
            var children = ChildrenCore.Concat(childrenToAdd).Select(x => GetInfo(x)).ToList();
            var childrenToMakeVisible = children.Where(x => !x.visible).ToList();
            childrenToMakeVisible.ForEach(x => x.actualVisible = false);
            showChildren_startOp = Dispatcher.BeginInvoke(new Action(() =>
            {
                StartShowChildrenAsync(children.Where(x => x.visible).ToList());
            }), DispatcherPriority.Background);
        }

        /// <summary>
        /// Shuffling makes batches appear scattered over the grid rather than in source order. When
        /// scrolling is allowed, prebuilding is started as a continuation once the reveal task
        /// ends.
        /// </summary>
        private void StartShowChildrenAsync(List<ChildInfo> children)
        {
            Shuffle(children);
            showChildren_cancellationTokenSource = new CancellationTokenSource();
            var token = showChildren_cancellationTokenSource.Token;
            var range = DeferredRenderingRange;
            var task = Task.Factory.StartNew(() => { ShowChildrenAsync(children, range, token); }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            if (AllowScroll)
                task.ContinueWith(x => { GenerateChildrenAsync(); });
        }
        /// <summary>
        /// Same stop sequence as generation: abort the start, cancel, abort the batch and yield
        /// operations, clear references.
        /// </summary>
        void StopShowChildrenAsync()
        {
            if (showChildren_startOp != null)
            {
                showChildren_startOp.Abort();
                showChildren_startOp = null;
            }
            if (showChildren_cancellationTokenSource == null)
                return;
            showChildren_cancellationTokenSource.Cancel();
            if (showChildren_op1 != null)
                showChildren_op1.Abort();
            if (showChildren_op2 != null)
                showChildren_op2.Abort();
            showChildren_op1 = null;
            showChildren_op2 = null;
            showChildren_cancellationTokenSource = null;
        }
        /// <summary>
        /// Worker-thread loop: each step marks up to range containers shown in a
        /// Background-priority UI action that also invalidates measure, waits for it, then waits on
        /// a Render-priority no-op before recursing.
        /// </summary>
        private void ShowChildrenAsync(List<ChildInfo> children, int range, CancellationToken token)
        {
            if (children.Count == 0)
                return;
            if (token.IsCancellationRequested)
                return;
            var childs = children.Take(range).ToList();
            childs.ForEach(x => children.Remove(x));
            if (token.IsCancellationRequested)
                return;
            var op = Dispatcher.BeginInvoke(new Action(() =>
            {
                if (token.IsCancellationRequested)
                    return;
                childs.ForEach(x => x.actualVisible = true);
                InvalidateMeasure();
            }), DispatcherPriority.Background);
            showChildren_op1 = op;
            if (token.IsCancellationRequested)
                op.Abort();
            else
                op.Wait();
            if (token.IsCancellationRequested)
                return;
            var yieldOp = Dispatcher.BeginInvoke(new Action(() => { }), DispatcherPriority.Render);
            showChildren_op2 = yieldOp;
            if (token.IsCancellationRequested)
                yieldOp.Abort();
            else
                yieldOp.Wait();
            ShowChildrenAsync(children, range, token);
        }

        /// <summary>
        /// In-place Fisher–Yates shuffle: for n from Count - 1 down to 1, element n swaps with a
        /// random element in [0, n].
        /// </summary>
        private static void Shuffle<T>(IList<T> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        /// <summary>
        /// Fades in containers shown during one measure pass. It animates its own AnimatedOpacity
        /// from 0 to 1 with a copy of OpacityAnimation and copies each value to the tracked
        /// containers through SetOpacity.
        /// </summary>
        class OpacityAnimator : FrameworkContentElement
        {
            public static readonly DependencyProperty AnimatedOpacityProperty;
            static OpacityAnimator()
            {
                DependencyPropertyRegistrator<OpacityAnimator>.New()
                    .Register(x => x.AnimatedOpacity, out AnimatedOpacityProperty, 0d, (x, oldValue, newValue) => x.OnAnimatedOpaticyChanged(oldValue, newValue));
            }

            ItemsContainerGridPanel<TChild> owner;
            Storyboard storyboard;
            DoubleAnimation animation;
            List<TChild> children;
            bool isAnimationStarted;

            public OpacityAnimator(ItemsContainerGridPanel<TChild> owner)
            {
                this.owner = owner;
                children = new List<TChild>();
                // A clone is used because To is changed below; the copy is modifiable even when
                // the panel's animation value is not.
                animation = owner.OpacityAnimation.Clone();
                Storyboard.SetTarget(animation, this);
                Storyboard.SetTargetProperty(animation, new PropertyPath(AnimatedOpacityProperty));
                storyboard = new Storyboard();
                storyboard.Children.Add(animation);
                storyboard.Completed += OnStoryboardCompleted;
            }

            public double AnimatedOpacity
            {
                get { return (double)GetValue(AnimatedOpacityProperty); }
                set { SetValue(AnimatedOpacityProperty, value); }
            }
            public void AddChild(TChild child)
            {
                children.Add(child);
                // Any visibility change of a tracked container reapplies the current value, which
                // also releases collapsed containers.
                child.IsVisibleChanged += OnIsVisibleChanged;
            }
            /// <summary>
            /// With nothing to fade it finishes at once; otherwise it starts from 0 toward 1.
            /// </summary>
            public void Start()
            {
                if (children.Count == 0)
                {
                    Stop();
                    return;
                }
                AnimatedOpacity = 0;
                animation.To = 1;
                storyboard.Begin(this);
                isAnimationStarted = true;
            }
            /// <summary>
            /// Detaches and drops the storyboard. Setting AnimatedOpacity to 1 runs the change
            /// callback when the value differs, which brings tracked containers to full opacity
            /// before all are released.
            /// </summary>
            void Stop()
            {
                if (storyboard != null)
                {
                    storyboard.Completed -= OnStoryboardCompleted;
                    if (isAnimationStarted)
                        storyboard.Stop(this);
                    animation = null;
                    storyboard = null;
                }
                AnimatedOpacity = 1;
                children.ToList().ForEach(x => RemoveChild(x));
            }

            /// <summary>
            /// With no tracked containers left the animation is ended. Collapsed containers are
            /// reset to full opacity and released, and the rest take the new value.
            /// </summary>
            private void OnAnimatedOpaticyChanged(double oldValue, double newValue)
            {
                if (children.Count == 0)
                {
                    Stop();
                    return;
                }
                var collapsed = children.Where(x => x.Visibility == Visibility.Collapsed).ToList();
                collapsed.ForEach(x =>
                {
                    owner.SetOpacity(x, 1);
                });
                collapsed.ForEach(x => RemoveChild(x));
                foreach (var item in children)
                    owner.SetOpacity(item, newValue);
            }
            /// <summary>
            /// The started flag is cleared first so Stop does not stop a storyboard that has
            /// already finished.
            /// </summary>
            private void OnStoryboardCompleted(object sender, EventArgs e)
            {
                isAnimationStarted = false;
                Stop();
            }
            private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
            {
                OnAnimatedOpaticyChanged(AnimatedOpacity, AnimatedOpacity);
            }
            /// <summary>
            /// Unhooks the handler so a released container no longer reaches this animator.
            /// </summary>
            void RemoveChild(TChild child)
            {
                child.IsVisibleChanged -= OnIsVisibleChanged;
                children.Remove(child);
            }
        }
    }
}
