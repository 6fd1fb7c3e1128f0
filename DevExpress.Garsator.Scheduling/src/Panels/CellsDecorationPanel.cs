/*
 * A scheduler cell panel that paints time regions, then cell borders, then the current selection,
 * all through one DrawingContext pass. Border pens come from a nested provider that the panel
 * fills with its borders, thicknesses, brush provider, row offset and pen cache just before
 * drawing and clears right after. Pens are cached per color index in a dictionary the panel owns,
 * and it is cleared whenever borders, thicknesses, the brush provider or the row offset change.
 * The selection is rebuilt as a separate set of region drawings during measure, from the selection
 * shifted into this panel's row space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
    /// <summary>
    /// Abstract base for cell panels. Derived classes get border and selection painting on top of
    /// the region decoration that the base class draws.
    /// </summary>
    public abstract class CellsDecorationPanel : TimeRegionDecorationPanelBase {
        public static readonly DependencyProperty AllowAlternateDecorationProperty;
        public static readonly DependencyProperty HorizontalBorderThicknessProperty;
        public static readonly DependencyProperty BordersProperty;
        public static readonly DependencyProperty VerticalBorderThicknessProperty;
        public static readonly DependencyProperty SelectionProperty;

        public bool AllowAlternateDecoration {
            get { return (bool)GetValue(AllowAlternateDecorationProperty); }
            set { SetValue(AllowAlternateDecorationProperty, value); }
        }
        public BordersDecorationInfo Borders {
            get { return (BordersDecorationInfo)GetValue(BordersProperty); }
            set { SetValue(BordersProperty, value); }
        }
        public double VerticalBorderThickness {
            get { return (double)GetValue(VerticalBorderThicknessProperty); }
            set { SetValue(VerticalBorderThicknessProperty, value); }
        }
        public double HorizontalBorderThickness {
            get { return (double)GetValue(HorizontalBorderThicknessProperty); }
            set { SetValue(HorizontalBorderThicknessProperty, value); }
        }
        public SelectionRegionViewModel Selection {
            get { return (SelectionRegionViewModel)GetValue(SelectionProperty); }
            set { SetValue(SelectionProperty, value); }
        }
        /// <summary>
        /// AllowAlternateDecoration defaults to true and both thicknesses default to 1.0. Borders,
        /// both thicknesses and Selection each have change callbacks; AllowAlternateDecoration has
        /// none.
        /// </summary>
        static CellsDecorationPanel() {
            DependencyPropertyRegistrator<CellsDecorationPanel>.New()
                .Register(x => x.AllowAlternateDecoration, out AllowAlternateDecorationProperty, true, FrameworkPropertyMetadataOptions.None)
                .Register(x => x.Borders, out BordersProperty, default(BordersDecorationInfo), d => d.InvalidateBorderPens(), FrameworkPropertyMetadataOptions.AffectsRender)
                .Register(x => x.VerticalBorderThickness, out VerticalBorderThicknessProperty, 1.0, d => d.InvalidateBorderPens())
                .Register(x => x.HorizontalBorderThickness, out HorizontalBorderThicknessProperty, 1.0, d => d.InvalidateBorderPens())
                .Register(x => x.Selection, out SelectionProperty, default(SelectionRegionViewModel), d => d.OnSelectionChanged());
        }
        private TimeRegionDrawingsImpl SelectionDrawings { get; }
        private BordersDrawingProviderImpl BorderDrawing { get; }
        /// <summary>
        /// Maps a border color index to a pair of frozen pens: Item1 is horizontal and Item2 is
        /// vertical. Either pen may be null when CreatePen declines to build one.
        /// </summary>
        protected Dictionary<int, Tuple<Pen, Pen>> BorderPensCache { get; }

        protected CellsDecorationPanel() {
            BorderDrawing = new BordersDrawingProviderImpl();
            // The selection gets its own drawings set, separate from the region drawings in the
            // base class. Its source is GetSelectionSource rather than the region source.
            SelectionDrawings = new TimeRegionDrawingsImpl(this, o => ((CellsDecorationPanel)o).GetSelectionSource());
            BorderPensCache = new Dictionary<int, Tuple<Pen, Pen>>();
        }
        /// <summary>
        /// Gives the panel's selection as a one-item sequence, or null if there is no selection or
        /// any of its cells falls outside CellsInfo. When RowIndexOffset is 0 or more, a clone
        /// shifted by -RowIndexOffset is tested and returned. For example, with an offset of 5, a
        /// selection that starts at global row 7 is checked at local row 2.
        /// </summary>
        private IEnumerable<TimeRegionViewModelBase> GetSelectionSource() {
            if(Selection == null)
                return null;
            SelectionRegionViewModel selection = Selection;
            if(RowIndexOffset > -1)
                selection = (SelectionRegionViewModel)Selection.CloneWithOffset(-RowIndexOffset, 0);
            if(selection.Positions.All(x => CellsInfo.IsPositionValid(x)) == false)
                selection = null;
            if(selection == null)
                return null;
            return selection.Yield();
        }
        protected override void InvalidateTimeRegionsOverride() {
            SelectionDrawings.Invalidate();
            base.InvalidateTimeRegionsOverride();
        }
        protected override void OnRowIndexOffsetChanged() {
            base.OnRowIndexOffsetChanged();
            BorderPensCache.Clear();
        }
        /// <summary>
        /// Marks the selection drawings stale and requests a new measure, because
        /// MeasureOverrideCore is where EnsureDrawings rebuilds them.
        /// </summary>
        void OnSelectionChanged() {
            SelectionDrawings.Invalidate();
            InvalidateMeasure();
            InvalidateArrange();
        }
        /// <summary>
        /// The base class recalculates the region fills; this recalculates the selection fills. The
        /// pen cache is dropped because its pens were built from the old provider's brushes.
        /// </summary>
        protected override void OnSchedulerActualBrushProviderChanged() {
            base.OnSchedulerActualBrushProviderChanged();
            if(SelectionDrawings.RecalculateRegionsFill())
                InvalidateVisual();
            InvalidateBorderPens();
        }
        /// <summary>
        /// The cache is always cleared. A repaint is requested only when Borders is set, since
        /// otherwise no borders are drawn.
        /// </summary>
        protected void InvalidateBorderPens() {
            BorderPensCache.Clear();
            if(Borders != null)
                InvalidateVisual();
        }
        /// <summary>
        /// Picks a border brush for a color index. Odd indices, or any index when alternation is
        /// off, get the light-cell brush; the rest get the dark-cell brush. For example, 3 % 2 is
        /// 1, so it is light, while 4 % 2 is 0, so it is dark when alternation is on. The resource
        /// is looked up with the original index before the modulo. Borders must be non-null.
        /// </summary>
        protected virtual Brush GetBrushByIndex(IBrushProvider provider, int colorIndex) {
            if(provider == null)
                return null;
            ResourceItem resourceItem = Borders.GetAssociatedResource(colorIndex);
            colorIndex = colorIndex % 2;
            return (colorIndex == 1 || !AllowAlternateDecoration) ?
                provider.GetLightCellDarkBorderBrush(resourceItem, this) :
                provider.GetDarkCellDarkBorderBrush(resourceItem, this);
        }
        /// <summary>
        /// The base call ensures the region drawings first, then the selection drawings are
        /// ensured. A repaint is requested only if they were rebuilt.
        /// </summary>
        protected override Size MeasureOverrideCore(Size avSize) {
            base.MeasureOverrideCore(avSize);
            if(SelectionDrawings.EnsureDrawings())
                InvalidateVisual();
            return avSize;
        }
        /// <summary>
        /// If the base class returns false, for example when a rendering event handler cancels,
        /// neither borders nor selection are drawn. Otherwise the draw order is regions, then
        /// borders, then selection on top.
        /// </summary>
        protected internal override bool RenderDefaultDecoration(DrawingContext dc, Rect viewPort) {
            if(!base.RenderDefaultDecoration(dc, viewPort))
                return false;
            if(Borders != null) {
                // The provider is loaded with this panel's state only for the length of this draw
                // call. Resetting it with null afterwards drops its references to the brushes and
                // the cache.
                BorderDrawing.Update(this);
                BorderDrawing.DecorationDrawing.Draw(dc, CellsInfo, viewPort);
                BorderDrawing.Update(null);
            }
            SelectionDrawings.GetDrawings().ForEach(x => x.Draw(dc, CellsInfo, viewPort));
            return true;
        }
        /// <summary>
        /// Serves pens and color indices to BordersDecorationDrawing. Between Update(owner) and
        /// Update(null) it reads a snapshot of the owner's settings.
        /// </summary>
        private class BordersDrawingProviderImpl : IBordersDrawingProvider {
            BordersDecorationInfo borders;
            IBrushProvider brushProvider;
            int rowIndexOffset;
            Dictionary<int, Tuple<Pen, Pen>> pensCache;
            Func<IBrushProvider, int, Brush> resolveBrushFunc;

            public bool HasComplexBorders { get { return borders != null && borders.HasComplexDrawing; } }
            public double VerticalBorderThickness { get; private set; }
            public double HorizontalBorderThickness { get; private set; }
            internal BordersDecorationDrawing DecorationDrawing { get; }

            public BordersDrawingProviderImpl() {
                DecorationDrawing = new BordersDecorationDrawing(this);
            }
            internal void Update(CellsDecorationPanel owner) {
                if(owner == null) {
                    borders = null;
                    brushProvider = null;
                    pensCache = null;
                    resolveBrushFunc = null;
                } else {
                    borders = owner.Borders;
                    // Thicknesses are multiplied by the DPI correction, so the pens built in
                    // GetPen already carry the corrected width.
                    this.VerticalBorderThickness = owner.VerticalBorderThickness * ScreenHelper.DpiThicknessCorrection;
                    this.HorizontalBorderThickness = owner.HorizontalBorderThickness * ScreenHelper.DpiThicknessCorrection;
                    brushProvider = owner.BrushProvider;
                    // A negative RowIndexOffset, such as -1, is clamped to 0, so row numbers are
                    // never shifted upward.
                    this.rowIndexOffset = Math.Max(0, owner.RowIndexOffset);
                    pensCache = owner.BorderPensCache;
                    resolveBrushFunc = owner.GetBrushByIndex;
                }
            }
            /// <summary>
            /// Adds the row offset so that Borders computes colors from global row numbers rather
            /// than panel-local ones.
            /// </summary>
            public int GetColorIndex(int row, int column, bool isVertical) {
                return borders.GetColorIndex(row + rowIndexOffset, column, isVertical);
            }
            /// <summary>
            /// Builds both pens for a color index on first request and stores the pair in the
            /// owner's cache. Later calls, for either orientation, reuse the pair until the panel
            /// clears the cache.
            /// </summary>
            public Pen GetPen(int colorIndex, bool isVertical) {
                Tuple<Pen, Pen> result;
                if(!pensCache.TryGetValue(colorIndex, out result)) {
                    var brush = resolveBrushFunc(brushProvider, colorIndex);
                    Pen hPen = CreatePen(brush, HorizontalBorderThickness);
                    Pen vPen = CreatePen(brush, VerticalBorderThickness);
                    result = new Tuple<Pen, Pen>(hPen, vPen);
                    pensCache.Add(colorIndex, result);
                }
                return isVertical ? result.Item2 : result.Item1;
            }
            public Pen GetPen(int row, int column, bool isVertical) {
                int colorIndex = GetColorIndex(row, column, isVertical);
                return GetPen(colorIndex, isVertical);
            }
            /// <summary>
            /// Returns null when there is no brush or the thickness is 0.1 or less, so hairline or
            /// empty borders are simply not stroked. Pens that are created are frozen.
            /// </summary>
            private static Pen CreatePen(Brush brush, double thickness) {
                Pen result = null;
                if(brush != null && thickness > 0.1) {
                    result = new Pen(brush, thickness);
                    result.Freeze();
                }
                return result;
            }
        }
    }}
