/*
 * Virtualizes a vertical list: only the items that fit in the available height get a realized
 * child. Scrolling is measured in fractional item units, so 3.4 means item 3 is scrolled 40% out
 * of view at the top. Measure reads the requested offset from VScrollInfo and compares its whole
 * part with the previous first visible index to decide which children to reuse, release or create;
 * it then writes ItemsOffset, ItemsViewport and the scroll extent back. Arrange stacks the
 * realized children from a negative top and records each item's height in heightsCache, which the
 * pixel-to-item conversion reads for items without a child. Released children are collapsed and
 * pooled, and source collection changes shift the index maps before the next measure.
 */
using DevExpress.Data.Utils;
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraScheduler;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Garsator.Scheduling.Panels {
    public abstract class ItemsScrollPanelExtended<TChild> : ItemsScrollPanel<TChild>, IItemsScrollPanel, IScrollPanel, IItemsPerPixelScrollPanel where TChild : FrameworkElement {
        /// <summary>
        /// Only AutoSize invalidates measure when it changes; ItemMinSize and ItemMaxSize are
        /// registered without any affects-measure flag, so a new value is used only when some other
        /// change triggers the next measure.
        /// </summary>
        static ItemsScrollPanelExtended() {
            DependencyPropertyRegistrator<ItemsScrollPanelExtended<TChild>>
                .New()
                .Register(x => x.ItemMinSize, out ItemMinSizeProperty, 0.0, default(FrameworkPropertyMetadataOptions))
                .Register(x => x.ItemMaxSize, out ItemMaxSizeProperty, double.PositiveInfinity, default(FrameworkPropertyMetadataOptions))
                .Register(x => x.AutoSize, out AutoSizeProperty, false, d => {
                    d.InvalidateMeasure();
                }, default(FrameworkPropertyMetadataOptions))
                .OverrideMetadata(RotatablePanelBase.OrientationProperty, DefaultValues.ItemsContainerPanel.Orientation, null, (FrameworkPropertyMetadataOptions)0)
                ;
        }

        public static readonly DependencyProperty ItemMinSizeProperty;
        public static readonly DependencyProperty ItemMaxSizeProperty;
        public static readonly DependencyProperty AutoSizeProperty;

        /// <summary>
        /// Pixel height of the items realized by the last measure, with the first item counted only
        /// by its visible fraction; the AutoSize pass compares it with the available height.
        /// </summary>
        double totalVisibleItemsHeight;

        public double ItemMinSize { get => (double)GetValue(ItemMinSizeProperty); set => SetValue(ItemMinSizeProperty, value); }
        public bool AutoSize { get => (bool)GetValue(AutoSizeProperty); set => SetValue(AutoSizeProperty, value); }
        public double ItemMaxSize { get => (double)GetValue(ItemMaxSizeProperty); set => SetValue(ItemMaxSizeProperty, value); }

        /// <summary>
        /// Fractional index of the item at the top edge; -1 together with ItemsViewport -1 marks a
        /// reset panel, which sends the next measure down the fill-from-scratch branch.
        /// </summary>
        public double ItemsOffset { get; protected set; } = -1d;
        /// <summary>
        /// Number of items, possibly fractional, that fit in the view, so ItemsOffset plus
        /// ItemsViewport is the fractional index of the bottom edge.
        /// </summary>
        public double ItemsViewport { get; protected set; } = -1d;

        /// <summary>
        /// Pool of released, collapsed children; InitNewChildAtIndex takes from its end before
        /// creating a new child.
        /// </summary>
        internal List<TChild> childrenCache = new List<TChild>();
        /// <summary>
        /// indexToChild and childToIndex are kept as exact inverses: every method here that adds,
        /// removes or shifts a mapping updates both.
        /// </summary>
        internal Dictionary<int, TChild> indexToChild = new Dictionary<int, TChild>();
        internal Dictionary<TChild, int> childToIndex = new Dictionary<TChild, int>();

        /// <summary>
        /// Last arranged height per source item, keyed by the item data rather than the child, so
        /// the pixel-to-item conversion still has real heights for items whose children were
        /// recycled.
        /// </summary>
        internal Dictionary<object, double> heightsCache = new Dictionary<object, double>();
        /// <summary>
        /// Heights assigned by the AutoSize stretch; cleared at each measure, so it is non-empty
        /// only when the last measure stretched the children.
        /// </summary>
        Dictionary<TChild, double> itemsStretchedHeights = new Dictionary<TChild, double>();

        internal Size childMeasureSize = Size.Empty;
        internal Size lastMeasureSize = Size.Empty;

        protected override System.Windows.Controls.Orientation LogicalOrientation => System.Windows.Controls.Orientation.Vertical;

        /// <summary>
        /// After a reset both values are -1, giving -1 here and -3 for LastVisibleIndex, so loops
        /// from FirstVisibleIndex to LastVisibleIndex run zero times.
        /// </summary>
        internal int FirstVisibleIndex => (int)Math.Floor(ItemsOffset);

        /// <summary>
        /// An exact integer bottom edge means the item starting there is not visible: offset 2 with
        /// viewport 3 gives last index 4, while offset 2.5 with viewport 3 gives 5.
        /// </summary>
        internal int LastVisibleIndex => (int)((ItemsOffset + ItemsViewport) % 1 == 0 ?
            ItemsOffset + ItemsViewport - 1 : Math.Floor(ItemsOffset + ItemsViewport));

        /// <summary>
        /// Measure, arrange and the pixel conversion read item heights through this, which raises
        /// any desired height below ItemMinSize to it.
        /// </summary>
        public virtual double GetDesiredItemMinSize(FrameworkElement child) {
            return Math.Max(ItemMinSize, GetDesiredSize(child, false).Height);
        }

        /// <summary>
        /// Walks from the current ItemsOffset one item at a time, consuming the pixel distance
        /// against each item's own height. Upward example: ItemsOffset 2.25, 40 px items, px -50.
        /// Item 2 has 0.25 * 40 = 10 px above the top edge, giving 0.25 and leaving 40 px. Item 1
        /// then absorbs those 40 px as one whole item, so the result is -1.25.
        /// </summary>
        public virtual double GetItemsOffsetFromPxOffset(double px) {
            if(ItemsSource.Count == 0)
                return 0;

            // Fallback height for items that have neither a realized child nor an entry in
            // heightsCache.
            double averageHeight = 0;
            foreach(var x in ChildrenCore)
                averageHeight += GetDesiredItemMinSize(x);
            averageHeight /= ChildrenCore.Count;

            int index = (int)Math.Floor(ItemsOffset);
            double h = GetDesiredItemMinSize(GetChildAt(index));
            double a = ItemsOffset;
            double result = 0;
            int sign = Math.Sign(px);
            while(Math.Abs(px) > 0) {
                // Pixels left in the current item in the direction of travel: the part below the
                // top edge when moving down, the part above it when moving up. Here a is the
                // fractional position and index its whole part.
                double savedHeightVal = px > 0 ? (1 - (a - index)) * h : (a - index) * h;

                if(Math.Abs(px) <= savedHeightVal) {
                    result += Math.Abs(px) / h;
                    px = 0;
                } else {
                    result += savedHeightVal / h;
                    px -= savedHeightVal * sign;
                }
                a = index;
                index += sign;
                TChild child = GetChildAt(index);
                // Items outside the source range, or never arranged, fall back to the average
                // height.
                if(child == null) {
                    if(index < 0 || index >= ItemsSource.Count || !heightsCache.TryGetValue(ItemsSource[index], out h))
                        h = averageHeight;
                } else
                    h = GetDesiredItemMinSize(child);
            }
            // result accumulates magnitudes only, so the sign of the original px is reapplied
            // here.
            return result * sign;
        }

        /// <summary>
        /// Children get the full width and up to ItemMaxSize in height. In every branch startOffset
        /// ends one past the last item realized going down, and that value drives ItemsViewport
        /// after the branches.
        /// </summary>
        protected override Size MeasureOverrideCore(Size avSize) {
            childMeasureSize = new Size(avSize.Width, ItemMaxSize);

            if(ItemsSource != null && ItemsSource.Count > 0) {
                // NaN or infinite offsets would flow into Math.Floor and the index casts, so they
                // are reset to the top.
                if(double.IsNaN(VScrollInfo.Offset) || double.IsInfinity(VScrollInfo.Offset))
                    VScrollInfo.Offset = 0;

                // Offset 3.4 gives startOffset 3 and a multiplier of 0.6 for the visible part of
                // item 3. Only that first item satisfies VScrollInfo.Offset > startOffset, because
                // every later index is at least startOffset + 1.
                int startOffset = (int)Math.Floor(VScrollInfo.Offset);
                double firstItemHeightMultipler = 1 - (VScrollInfo.Offset - startOffset);
                totalVisibleItemsHeight = 0;
                double maxDesiredHeight = 0;
                // After a reset there are no realized children to reuse, so items are created from
                // startOffset until the height is filled or the source ends.
                if(ItemsOffset == -1 && ItemsViewport == -1) {
                    for(; totalVisibleItemsHeight < avSize.Height && startOffset < ItemsSource.Count; startOffset++) {
                        var child = InitNewChildAtIndex(startOffset);
                        MeasureChild(child, childMeasureSize);
                        maxDesiredHeight = GetDesiredItemMinSize(child);
                        totalVisibleItemsHeight += VScrollInfo.Offset > startOffset ? maxDesiredHeight * firstItemHeightMultipler : maxDesiredHeight;
                    }
                } else if(startOffset > FirstVisibleIndex) {
                    for(int r = FirstVisibleIndex; r <= Math.Min(LastVisibleIndex, startOffset - 1); r++)
                        ReleaseChildFromIndex(r);
                    int firstKeptIndex;
                    firstKeptIndex = startOffset;
                    // Reuses children already realized in the old visible range; the next loop
                    // creates the ones below it.
                    while(startOffset <= LastVisibleIndex && totalVisibleItemsHeight < avSize.Height) {
                        var child = GetChildAt(startOffset) ?? InitNewChildAtIndex(startOffset);
                        MeasureChild(child, childMeasureSize);
                        maxDesiredHeight = GetDesiredItemMinSize(child);
                        totalVisibleItemsHeight += VScrollInfo.Offset > startOffset ? maxDesiredHeight * firstItemHeightMultipler : maxDesiredHeight;
                        startOffset++;
                    }
                    while(totalVisibleItemsHeight < avSize.Height && startOffset < ItemsSource.Count) {
                        var child = InitNewChildAtIndex(startOffset);
                        MeasureChild(child, childMeasureSize);
                        maxDesiredHeight = GetDesiredItemMinSize(child);
                        totalVisibleItemsHeight += VScrollInfo.Offset > startOffset ? maxDesiredHeight * firstItemHeightMultipler : maxDesiredHeight;
                        startOffset++;
                    }
                    // The source ended before the view was filled, so the offset is pulled back.
                    // Example: 10 items of 40 px, a 100 px view and offset 8.5. Items 8 and 9 give
                    // 20 + 40 = 60, and recounting item 8 at full height gives 80. Adding item 7
                    // gives 120, so the offset becomes 7 + 20/40 = 7.5.
                    if(totalVisibleItemsHeight < avSize.Height) {
                        var lastFittedChild = GetChildAt(firstKeptIndex);
                        MeasureChild(lastFittedChild, childMeasureSize);
                        var lastHeight = GetDesiredItemMinSize(lastFittedChild);
                        totalVisibleItemsHeight -= lastHeight * firstItemHeightMultipler;
                        totalVisibleItemsHeight += lastHeight;
                        while(totalVisibleItemsHeight < avSize.Height && firstKeptIndex > 0) {
                            firstKeptIndex--;
                            lastFittedChild = InitNewChildAtIndex(firstKeptIndex);
                            MeasureChild(lastFittedChild, childMeasureSize);

                            lastHeight = GetDesiredItemMinSize(lastFittedChild);

                            totalVisibleItemsHeight += lastHeight;
                        }
                        var offsetDelta = (totalVisibleItemsHeight - avSize.Height) / lastHeight;
                        VScrollInfo.Offset = firstKeptIndex + offsetDelta;
                        // The content now fills the view exactly, which keeps itemsHeightDelta at
                        // zero.
                        totalVisibleItemsHeight = avSize.Height;
                    }
                } else if(startOffset < FirstVisibleIndex) {
                    while(totalVisibleItemsHeight < avSize.Height && startOffset < ItemsSource.Count) {
                        var child = GetChildAt(startOffset);
                        if(child == null)
                            child = InitNewChildAtIndex(startOffset);
                        MeasureChild(child, childMeasureSize);
                        maxDesiredHeight = GetDesiredItemMinSize(child);
                        totalVisibleItemsHeight += VScrollInfo.Offset > startOffset ? maxDesiredHeight * firstItemHeightMultipler : maxDesiredHeight;
                        startOffset++;
                    }
                    for(int r = Math.Max(FirstVisibleIndex, startOffset); r <= LastVisibleIndex; r++)
                        ReleaseChildFromIndex(r);
                } else {
                    // Same first item as before: reuse the old visible children, create more if
                    // the view grew, and release those that no longer fit.
                    while(totalVisibleItemsHeight < avSize.Height && startOffset <= LastVisibleIndex && startOffset < ItemsSource.Count) {
                        var child = GetChildAt(startOffset);
                        if(child == null)
                            child = InitNewChildAtIndex(startOffset);
                        MeasureChild(child, childMeasureSize);
                        maxDesiredHeight = GetDesiredItemMinSize(child);
                        totalVisibleItemsHeight += VScrollInfo.Offset > startOffset ? maxDesiredHeight * firstItemHeightMultipler : maxDesiredHeight;
                        startOffset++;
                    }
                    while(totalVisibleItemsHeight < avSize.Height && startOffset < ItemsSource.Count) {
                        var child = InitNewChildAtIndex(startOffset);
                        MeasureChild(child, childMeasureSize);
                        maxDesiredHeight = GetDesiredItemMinSize(child);
                        totalVisibleItemsHeight += maxDesiredHeight;
                        startOffset++;
                    }
                    for(int r = startOffset; r <= LastVisibleIndex && r < ItemsSource.Count; r++)
                        ReleaseChildFromIndex(r);

                    int firstVisibleIndex = FirstVisibleIndex;
                    double extraSpace = avSize.Height - totalVisibleItemsHeight;
                    // Spare space while the old view already ended at the last source item means
                    // the list cannot scroll further down, so the offset moves up instead. With 40
                    // px items, offset 5.5 and 50 px spare, revealing the hidden 20 px of item 5
                    // brings it to 5. Item 4 then takes the remaining 30 px with 10 px over, and
                    // the offset becomes 4 + 10/40 = 4.25.
                    if(extraSpace > 0)
                        if(ItemsOffset > 0 && ItemsOffset + ItemsViewport == ItemsSource.Count) {
                            var child = GetChildAt(firstVisibleIndex);
                            if(child == null)
                                child = InitNewChildAtIndex(startOffset);
                            MeasureChild(child, childMeasureSize);
                            double firstItemsDesiredHeight = GetDesiredItemMinSize(child);
                            double deltaHeight = (ItemsOffset - firstVisibleIndex) * firstItemsDesiredHeight;
                            if(extraSpace <= deltaHeight) {
                                VScrollInfo.Offset -= extraSpace / firstItemsDesiredHeight;
                            } else {
                                extraSpace -= deltaHeight;
                                VScrollInfo.Offset -= deltaHeight / firstItemsDesiredHeight;
                                while(extraSpace > 0 && firstVisibleIndex > 0) {
                                    firstVisibleIndex--;
                                    child = InitNewChildAtIndex(firstVisibleIndex);
                                    MeasureChild(child, childMeasureSize);
                                    firstItemsDesiredHeight = GetDesiredItemMinSize(child);
                                    extraSpace -= firstItemsDesiredHeight;
                                }
                                // A positive remainder left after reaching item 0 would give a
                                // negative offset, which Math.Max clamps to zero.
                                VScrollInfo.Offset = Math.Max(0, firstVisibleIndex - extraSpace / firstItemsDesiredHeight);
                            }
                        }
                }

                // Converts the overflow past the bottom edge into a fraction of the last measured
                // item. With offset 3.4, 40 px items and 100 px, items 3 to 5 count 24 + 40 + 40 =
                // 104. startOffset is 6 and the overflow is 0.1, so the viewport is 5.9 - 3.4 =
                // 2.5.
                double itemsHeightDelta = Math.Max(0, (totalVisibleItemsHeight - avSize.Height) / maxDesiredHeight);
                ItemsViewport = Math.Min(ItemsSource.Count, startOffset - itemsHeightDelta) - VScrollInfo.Offset;
                // ItemsOffset is committed only after the branches above have read the previous
                // value through FirstVisibleIndex and LastVisibleIndex.
                ItemsOffset = VScrollInfo.Offset;
                lastMeasureSize = avSize;
                VScrollInfo.Extent = ItemsSource.Count;
                VScrollInfo.Viewport = ItemsViewport;
                VScrollInfo.Update();
                itemsStretchedHeights.Clear();
                // When the realized children fall short, AutoSize spreads the full height over
                // them. Tallest first, each gets the larger of its own height and an even share of
                // the space still left, floored to whole pixels; dropped fractions build up in
                // residue and add a pixel once they exceed 1. For 200 px over heights 50, 20 and
                // 20, this yields 66, 67 and 67.
                if(totalVisibleItemsHeight < avSize.Height && AutoSize) {
                    var sortedByHeightChildren = indexToChild.Keys.OrderByDescending(x => GetDesiredItemMinSize(indexToChild[x])).ToList();
                    int childrenCount = sortedByHeightChildren.Count;
                    double stretchSpace = avSize.Height;
                    double residue = 0;
                    foreach(var x in sortedByHeightChildren) {
                        TChild child = indexToChild[x];
                        double childDesiredHeight = GetDesiredItemMinSize(child);
                        if(childDesiredHeight <= stretchSpace / childrenCount)
                            childDesiredHeight = stretchSpace / childrenCount;
                        double floorHeight = Math.Floor(childDesiredHeight);
                        residue += childDesiredHeight - floorHeight;
                        if(residue > 1) {
                            floorHeight++;
                            residue--;
                        }
                        // Each child is re-measured at its stretched height here, and arrange
                        // reads the stored value instead of the desired height.
                        itemsStretchedHeights[child] = floorHeight;
                        MeasureChild(child, new Size(avSize.Width, floorHeight));
                        stretchSpace -= floorHeight;
                        childrenCount--;
                    }
                }
            } else ResetPanel();
            // The panel reports the full available size as its desired size, whatever its items
            // measure.
            return avSize;
        }

        protected override Rect ArrangeOverrideCore(Rect avRect) {
            if(ItemsSource != null && ItemsSource.Count > 0 && avRect.Height > 0) {
                // Starts above the top edge by the hidden part of the first item: offset 3.4 with
                // a 40 px first item places it at -16.
                double offset = (FirstVisibleIndex - ItemsOffset) * GetDesiredItemMinSize(GetChildAt(FirstVisibleIndex));
                for(int index = FirstVisibleIndex; index <= LastVisibleIndex; index++) {
                    var child = GetChildAt(index);
                    if(child != null) {
                        double desiredHeight = GetDesiredItemMinSize(child);
                        // A stretched height replaces the desired one only when the two differ
                        // after flooring.
                        if(AutoSize && itemsStretchedHeights.Count > 0 && Math.Floor(desiredHeight) != itemsStretchedHeights[child])
                            desiredHeight = itemsStretchedHeights[child];
                        var rect = new Rect(0, offset, avRect.Width, desiredHeight);
                        offset += rect.Height;
                        // Records the arranged height per source item for
                        // GetItemsOffsetFromPxOffset, which still needs it after the child is
                        // recycled.
                        heightsCache[ItemData.GetItemData(child).Data] = rect.Height;
                        ArrangeChild(child, rect);
                    }
                }
            }
            return avRect;
        }

        /// <summary>
        /// A new source makes every index mapping meaningless, so all children are pooled and the
        /// next measure starts from the reset state.
        /// </summary>
        protected override void OnItemsSourceChanged(System.Collections.IList oldValue, System.Collections.IList newValue) {
            base.OnItemsSourceChanged(oldValue, newValue);
            ResetPanel();
        }

        /// <summary>
        /// Add, Remove and Move shift the existing mappings so realized children stay attached to
        /// their items; Replace releases the affected children, and Reset pools them all.
        /// </summary>
        protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            switch(e.Action) {
                case NotifyCollectionChangedAction.Add:
                    OnItemsAddedToSource(e.NewStartingIndex, e.NewItems.Count);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    OnItemsRemovedFromSource(e.OldStartingIndex, e.OldItems.Count);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    OnReplaceItems(e.NewStartingIndex, e.NewItems.Count);
                    break;
                case NotifyCollectionChangedAction.Move:
                    OnItemsMovedInSource(e.OldStartingIndex, e.NewStartingIndex, e.NewItems.Count);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ResetPanel();
                    break;
            }
            InvalidateMeasureInternal();
        }

        protected override void InvalidateMeasureInternal() {
            InvalidateMeasure();
            InvalidateArrange();
        }

        /// <summary>
        /// The new offset is read from VScrollInfo during measure, which realizes and releases
        /// children to match it.
        /// </summary>
        protected override void OnVOffsetChanged(double oldValue, double newValue) {
            InvalidateMeasureInternal();
        }

        /// <summary>
        /// Instead of being discarded, the child is collapsed and kept in the pool for
        /// InitNewChildAtIndex to reuse.
        /// </summary>
        protected override void ClearChild(TChild child) {
            base.ClearChild(child);
            childrenCache.Add(child);
            child.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Releasing the realized children makes the next measure create fresh children bound to
        /// the replacing items.
        /// </summary>
        private void OnReplaceItems(int newStartingIndex, int count) {
            for(int i = 0; i < count; i++) {
                if(indexToChild.ContainsKey(newStartingIndex + i))
                    ReleaseChildFromIndex(newStartingIndex + i);
            }
        }

        /// <summary>
        /// Moves one item's mapping. A visible child at oldIndex is detached first, the mapped
        /// children between the two positions shift one step toward oldIndex, and the detached
        /// child is remapped to newIndex or pooled.
        /// </summary>
        void MoveItemInIndexes(int oldIndex, int newIndex) {
            if(oldIndex == newIndex)
                return;
            TChild child = null;
            if(oldIndex >= FirstVisibleIndex && oldIndex <= LastVisibleIndex) {
                child = indexToChild[oldIndex];
                indexToChild.Remove(oldIndex);
                childToIndex.Remove(child);
            }
            if(oldIndex < newIndex) {
                if(oldIndex < LastVisibleIndex)
                    for(int i = Math.Max(FirstVisibleIndex, oldIndex + 1); i <= LastVisibleIndex && i <= newIndex; i++)
                        SafelyShiftItemIndexMapping(i, i - 1);
                if(oldIndex < FirstVisibleIndex) {
                    ItemsOffset -= 1;
                }
                if(child != null) {
                    if(newIndex <= LastVisibleIndex) {
                        if(indexToChild.ContainsKey(newIndex)) throw new InvalidOperationException("Index " + newIndex + " already in use.");
                        indexToChild[newIndex] = child;
                        childToIndex[child] = newIndex;
                    } else ClearChild(child);
                }
            } else {
                for(int i = Math.Min(LastVisibleIndex, oldIndex - 1); i >= FirstVisibleIndex && i >= newIndex; i--)
                    SafelyShiftItemIndexMapping(i, i + 1);
                if(newIndex < FirstVisibleIndex) {
                    ItemsOffset += 1;
                } else if(newIndex <= LastVisibleIndex && oldIndex > LastVisibleIndex) {
                    ItemsViewport += 1;
                }
                if(child != null) {
                    if(newIndex >= LastVisibleIndex) {
                        if(indexToChild.ContainsKey(newIndex)) throw new InvalidOperationException("Index " + newIndex + "already in use.");
                        indexToChild[newIndex] = child;
                        childToIndex[child] = newIndex;
                    } else ClearChild(child);
                }
            }
        }

        /// <summary>
        /// Each moved item is handled as a separate single-item move between the same two indices.
        /// </summary>
        private void OnItemsMovedInSource(int oldStartingIndex, int newStartingIndex, int count) {
            for(int i = 0; i < count; i++) {
                MoveItemInIndexes(oldStartingIndex, newStartingIndex);
            }
        }

        /// <summary>
        /// Example with items 3 to 7 visible: removing 5 and 6 releases their children, remaps 7 to
        /// 5 and shrinks ItemsViewport by 2. Removals starting before item 3 also move ItemsOffset
        /// up by the count, and removals entirely below the view only shrink the extent.
        /// </summary>
        private void OnItemsRemovedFromSource(int oldStatringIndex, int count) {
            int lastRemovedIndex = oldStatringIndex + count - 1;
            if(oldStatringIndex <= LastVisibleIndex) {
                for(int i = Math.Max(oldStatringIndex, FirstVisibleIndex); i <= Math.Min(lastRemovedIndex, LastVisibleIndex); i++)
                    ReleaseChildFromIndex(i);

                // Runs in ascending order, so each target index was already vacated by a release
                // or an earlier shift, which SafelyShiftItemIndexMapping requires.
                for(int i = Math.Max(lastRemovedIndex + 1, FirstVisibleIndex); i <= LastVisibleIndex; i++)
                    SafelyShiftItemIndexMapping(i, i - count);

                if(oldStatringIndex < FirstVisibleIndex)
                    ItemsOffset -= count;
                if(oldStatringIndex >= FirstVisibleIndex && lastRemovedIndex <= LastVisibleIndex)
                    ItemsViewport -= count;
            } else {
                VScrollInfo.Extent -= count;
                VScrollInfo.Update();
            }
        }

        /// <summary>
        /// Visible mappings at or after the insertion point move down by count, starting from the
        /// last one so every target index is free. With items 2 to 5 visible and two items inserted
        /// at 3, 5 goes to 7, 4 to 6 and 3 to 5.
        /// </summary>
        private void OnItemsAddedToSource(int newStartingIndex, int count) {
            int lastAddedIndex = newStartingIndex + count - 1;
            if(newStartingIndex <= LastVisibleIndex) {
                for(int i = LastVisibleIndex; i >= Math.Max(newStartingIndex, FirstVisibleIndex); i--) {
                    SafelyShiftItemIndexMapping(i, i + count);
                }
                ItemsViewport += count;
            }
            InvalidateMeasure();
        }

        /// <summary>
        /// Throws rather than overwrite a mapping in use; an unmapped source index is a no-op,
        /// since a visible index need not have a realized child.
        /// </summary>
        private void SafelyShiftItemIndexMapping(int oldIndex, int newIndex) {
            if(indexToChild.ContainsKey(newIndex))
                throw new InvalidOperationException("Can't shift index, because new index " + newIndex.ToString() + " already in use");
            if(!indexToChild.ContainsKey(oldIndex)) return;
            var child = indexToChild[oldIndex];
            indexToChild.Remove(oldIndex);
            childToIndex.Remove(child);
            indexToChild[newIndex] = child;
            childToIndex[child] = newIndex;
        }

        private void ResetPanel() {
            ResetVisualChildren();
            ItemsOffset = -1d;
            ItemsViewport = -1d;
            InvalidateMeasure();
            InvalidateArrange();
        }

        /// <summary>
        /// Prefers the most recently pooled child, making it visible and rebinding its item data; a
        /// new child is created and added to ChildrenCore only when the pool is empty. Either way
        /// the child is pointed at source index i and registered in both maps.
        /// </summary>
        TChild InitNewChildAtIndex(int i) {
            TChild child;
            IItemData itemData = null;
            if(childrenCache.Count > 0) {
                child = childrenCache[childrenCache.Count - 1];
                childrenCache.RemoveAt(childrenCache.Count - 1);
                child.Visibility = Visibility.Visible;
                itemData = ItemData.GetItemData(child) ?? CreateItemData();
                ItemData.SetItemData(child, itemData);
                itemData.SetDataBinder(CreateItemDataBinder(child, itemData));
            } else {
                itemData = CreateItemData();
                child = CreateChild(itemData);
                ChildrenCore.Add(child);
            }
            itemData.SourceIndex = i;
            itemData.Invalidate(ItemsSource);
            indexToChild[i] = child;
            childToIndex[child] = i;
            return child;
        }

        void ReleaseChildFromIndex(int i) {
            var child = GetChildAt(i);
            if(child != null) {
                indexToChild.Remove(i);
                childToIndex.Remove(child);
                ClearChild(child);
            }
        }

        /// <summary>
        /// Recorded heights are dropped with the mappings. The pool is emptied before ClearChild
        /// re-pools every child, so each child appears in it once.
        /// </summary>
        void ResetVisualChildren() {
            heightsCache.Clear();
            indexToChild.Clear();
            childToIndex.Clear();
            if(ChildrenCore == null) return;
            childrenCache.Clear();
            foreach(var child in ChildrenCore) {
                ClearChild(child);
            }
        }

        /// <summary>
        /// Returns null for indices without a realized child, which measure takes as the signal to
        /// create one.
        /// </summary>
        TChild GetChildAt(int index) {
            TChild result = null;
            indexToChild.TryGetValue(index, out result);
            return result;
        }
    }
}
