/*
 * Hosts one templated content presenter for each time region and places it over the region's cell
 * rectangle. When AllowSplitRegion is set, it first splits multi-cell regions into per-column or
 * per-cell pieces. A flag, cleared whenever regions are invalidated, tells measure to rebuild the
 * children. Rebuilding reuses existing presenters by index, and the children list is then trimmed.
 * Measure and arrange then size and place each presenter from its region's first position in
 * CellsInfo coordinates, shifted by the vertical viewport offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
    /// <summary>
    /// Unlike the other decoration panels, this one is hit-testable, raises the
    /// TimeRegionsRendering event and ignores the legacy decoration compatibility switch.
    /// </summary>
    public class TimeRegionDecorationPanel : TimeRegionDecorationPanelBase {
        public static readonly DependencyProperty ItemTemplateProperty;
        public static readonly DependencyProperty ItemTemplateSelectorProperty;
        public static readonly DependencyProperty AllowSplitRegionProperty;
        /// <summary>
        /// Cleared by InvalidateTimeRegionsOverride and set once EnsureTimeRegionsContent has
        /// synchronized the children.
        /// </summary>
        private bool isRegionsValid;
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public DataTemplateSelector ItemTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
        public bool AllowSplitRegion {
            get { return (bool)GetValue(AllowSplitRegionProperty); }
            set { SetValue(AllowSplitRegionProperty, value); }
        }
        static TimeRegionDecorationPanel() {
            DependencyPropertyRegistrator<TimeRegionDecorationPanel>.New()
                .OverrideDefaultStyleKey()
                .OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.TimeRegion, FrameworkPropertyMetadataOptions.None)
            .Register(x => x.ItemTemplate, out ItemTemplateProperty, default(DataTemplate), d => d.OnItemTemplateChanged())
            .Register(x => x.ItemTemplateSelector, out ItemTemplateSelectorProperty, default(DataTemplateSelector), d => d.OnItemTemplateChanged())
            .Register(x => x.AllowSplitRegion, out AllowSplitRegionProperty, false, d => d.OnAllowSplitRegionChanged());
        }
        protected override void InvalidateTimeRegionsOverride() {
            base.InvalidateTimeRegionsOverride();
            isRegionsValid = false;
        }
        /// <summary>
        /// With neither a template nor a selector there is nothing to present, so the children are
        /// removed right away instead of waiting for measure.
        /// </summary>
        void OnItemTemplateChanged() {
            if(ItemTemplate == null && ItemTemplateSelector == null) {
                Children.Clear();
                return;
            }
            InvalidateTimeRegions();
        }
        /// <summary>
        /// Only existing presenters depend on the split setting, so an empty panel skips the
        /// invalidation.
        /// </summary>
        void OnAllowSplitRegionChanged() {
            if(Children.Count > 0)
                InvalidateTimeRegions();
        }
        protected internal override bool ActualDrawDefaultDecoration { get { return DrawDefaultDecoration; } }
        protected override bool CanHitTest { get { return true; } }
        protected override bool RaiseTimeRegionsRendering { get { return true; } }
        /// <summary>
        /// Without splitting, the source is returned as it is, and that can be null. With
        /// splitting, only TimeRegionViewModel items are kept, and each position of each region
        /// becomes one or more single-position clones.
        /// </summary>
        internal IEnumerable<TimeRegionViewModelBase> GetSplittedRegions() {
            IEnumerable<TimeRegionViewModelBase> regions = GetRegionsSource();
            if(!AllowSplitRegion)
                return regions;
            List<TimeRegionViewModelBase> splitRegions = new List<TimeRegionViewModelBase>();
            foreach(TimeRegionViewModel region in regions.OfType<TimeRegionViewModel>()) {
                if(!AllowSplitRegion)
                    splitRegions.Add(region);
                else foreach(CellPositionInfo pos in region.Positions) {
                    // Column fill: the first strip runs from the start row down to Rows, middle
                    // columns are full height, and the last column runs from 0 to LastRow. For
                    // example, Column 1.5, Row 3, LastColumn 4, LastRow 2 and Rows 10 give (rows
                    // 3–10, columns 1.5–2), (0–10, 2–3) and (0–2, 3–4).
                    if(pos.FillMode == CellPositionFillMode.Column) {
                        if(pos.OneColumn) {
                            splitRegions.Add(CloneRegionWithPosition(region, pos));
                        } else {
                            double leftColumn = pos.Column;
                            double rightColumn = Math.Truncate(leftColumn + 1);
                            double top = pos.Row;
                            double lastRow = Rows;
                            do {
                                CellPositionInfo additionalPos = new CellPositionInfo(top, lastRow, leftColumn, rightColumn, CellPositionFillMode.Column);
                                splitRegions.Add(CloneRegionWithPosition(region, additionalPos));
                                top = 0;
                                leftColumn = Math.Truncate(leftColumn + 1);
                                // Once the next right edge reaches LastColumn, it is clamped there
                                // and the strip's bottom becomes LastRow. The loop then stops as
                                // soon as the left edge catches up.
                                if((rightColumn = rightColumn + 1) >= pos.LastColumn) {
                                    rightColumn = pos.LastColumn;
                                    lastRow = pos.LastRow;
                                }
                            } while(leftColumn < rightColumn);
                        }
                    } else if(pos.FillMode == CellPositionFillMode.Row) {
                        if(pos.OneColumn && pos.OneRow)
                            splitRegions.Add(CloneRegionWithPosition(region, pos));
                        else {
                            // Row fill walks cells in row-major order, using the linear index
                            // column plus row times Columns, and emits one single-column piece per
                            // cell. For example, Columns 7, Row 0.5, Column 5, LastRow 2 and
                            // LastColumn 3 give indices 5 through 9. That yields columns 5–6 at
                            // rows 0.5–1, then columns 0–2 at rows 1–2.
                            int curPos = (int)Math.Truncate(pos.Column) + (int)Math.Truncate(pos.Row) * Columns;
                            int lastPos = (int)Math.Truncate(pos.LastColumn - 1) + (int)Math.Ceiling(pos.LastRow - 1) * Columns;
                            double top = pos.Row;
                            double bottom = Math.Truncate(top + 1);
                            if(bottom > pos.LastRow)
                                bottom = pos.LastRow;
                            for(int i = curPos; i <= lastPos; i++) {
                                int colIndex = i % Columns;
                                CellPositionInfo additionalPos = new CellPositionInfo(top, bottom, colIndex, colIndex + 1, CellPositionFillMode.Row);
                                splitRegions.Add(CloneRegionWithPosition(region, additionalPos));
                                // After the last column of a row, the next piece moves down one
                                // row. The bottom is capped at LastRow so that the final row can
                                // end partway.
                                if(colIndex == Columns - 1) {
                                    top = Math.Truncate(top + 1);
                                    if((bottom = bottom + 1) > pos.LastRow)
                                        bottom = pos.LastRow;
                                }
                            }
                        }
                    }
                }
            }
            return splitRegions;
        }
        /// <summary>
        /// The clone keeps the region's time region, occurrence and resource, but holds just the
        /// one given position.
        /// </summary>
        TimeRegionViewModel CloneRegionWithPosition(TimeRegionViewModel region, CellPositionInfo pos) {
            return new TimeRegionViewModel(new List<CellPositionInfo> { pos }, region.TimeRegion, region.TimeRegionOccurrence, region.Resource);
        }
        /// <summary>
        /// Runs during measure. If the source is null or no template is set, the panel is emptied
        /// instead.
        /// </summary>
        void EnsureTimeRegionsContent() {
            if(isRegionsValid)
                return;
            IEnumerable<TimeRegionViewModelBase> regions = GetRegionsSource();
            if(regions == null || (ItemTemplate == null && ItemTemplateSelector == null)) {
                Children.Clear();
                return;
            }
            int childCount = 0;
            // The regions enumerated here come from the split list.
            foreach(TimeRegionViewModelBase timeRegion in GetSplittedRegions()) {
                TimeRegionContentPresenter presenter;
                if(childCount < Children.Count)
                    presenter = (TimeRegionContentPresenter)Children[childCount];
                else {
                    presenter = new TimeRegionContentPresenter();
                    Children.Add(presenter);
                }
                presenter.Content = timeRegion;
                // A presenter is kept only if a template was applied. Otherwise its slot is reused
                // for the next region, and any unused trailing presenters are removed below.
                if(presenter.ChooseAndApplyTemplate(ItemTemplate, ItemTemplateSelector))
                    childCount++;
            }
            while(childCount < Children.Count)
                Children.RemoveAt(childCount);
            isRegionsValid = true;
        }
        /// <summary>
        /// Only the first position is used, so unsplit multi-position regions are placed by that
        /// position alone. Row offsets are shifted by ViewPort.Y, but column offsets are not
        /// shifted.
        /// </summary>
        protected virtual Rect GetActualPosition(TimeRegionViewModel region) {
            CellPositionInfo pos = region.Positions[0];
            double offsetY = ViewPort.Y;
            double realLeft = CellsInfo.GetColumnOffset(pos.Column);
            double realRight = CellsInfo.GetColumnOffset(pos.LastColumn);
            double realTop = CellsInfo.GetRowOffset(pos.Row) - offsetY;
            double realBottom = CellsInfo.GetRowOffset(pos.LastRow) - offsetY;
            return new Rect(new Point(realLeft, realTop), new Point(realRight, realBottom));
        }
        /// <summary>
        /// Children are synchronized before they are measured, so a freshly created presenter is
        /// measured in the same pass. The panel always reports the full available size.
        /// </summary>
        protected override Size MeasureOverrideCore(Size avSize) {
            base.MeasureOverrideCore(avSize);
            EnsureTimeRegionsContent();
            foreach(TimeRegionContentPresenter presenter in Children) {
                Rect rect = GetActualPosition(presenter.TimeRegion);
                presenter.Measure(rect.Size);
            }
            return avSize;
        }
        protected override Rect ArrangeOverrideCore(Rect avRect) {
            base.ArrangeOverrideCore(avRect);
            foreach(TimeRegionContentPresenter presenter in Children) {
                Rect rect = GetActualPosition(presenter.TimeRegion);
                presenter.Arrange(rect);
            }
            return avRect;
        }
    }}
