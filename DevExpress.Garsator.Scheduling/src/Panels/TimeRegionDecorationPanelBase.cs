/*
 * Draws time-region decorations directly in OnRender rather than through child elements. A
 * drawings set built from the region source is marked stale on invalidation, rebuilt during
 * measure, and drawn in content coordinates by translating the DrawingContext by the negative
 * viewport. Derived panels hook in through RenderDefaultDecoration and the virtual flags for the
 * rendering event and hit testing. Hit testing walks the same drawings in reverse draw order.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
    public abstract class TimeRegionDecorationPanelBase : TimeRegionPanelBase {
        public static readonly DependencyProperty StretchDirectionProperty;
        public static readonly DependencyProperty DrawDefaultDecorationProperty;
        public TimeRegionBrushStretchDirection StretchDirection {
            get { return (TimeRegionBrushStretchDirection)GetValue(StretchDirectionProperty); }
            set { SetValue(StretchDirectionProperty, value); }
        }
        public bool DrawDefaultDecoration {
            get { return (bool)GetValue(DrawDefaultDecorationProperty); }
            set { SetValue(DrawDefaultDecorationProperty, value); }
        }
        /// <summary>
        /// Nearest-neighbor bitmap scaling is set as the default. Changing StretchDirection
        /// invalidates the region drawings, and DrawDefaultDecoration only forces a repaint.
        /// </summary>
        static TimeRegionDecorationPanelBase() {
            DependencyPropertyRegistrator<TimeRegionDecorationPanelBase>.New()
                .OverrideMetadata(RenderOptions.BitmapScalingModeProperty, BitmapScalingMode.NearestNeighbor)
            .Register(x => x.StretchDirection, out StretchDirectionProperty, TimeRegionBrushStretchDirection.Both, d => d.InvalidateTimeRegions())
            .Register(x => x.DrawDefaultDecoration, out DrawDefaultDecorationProperty, true, FrameworkPropertyMetadataOptions.AffectsRender);
        }
        protected TimeRegionDecorationPanelBase() {
            TimeRegionDrawings = new TimeRegionDrawingsImpl(this, o => o.GetRegionsSource());
        }
        TimeRegionDrawingsImpl TimeRegionDrawings { get; }
        /// <summary>
        /// Decoration is turned off when the legacy cell decoration compatibility setting is on,
        /// even if DrawDefaultDecoration is true.
        /// </summary>
        protected internal virtual bool ActualDrawDefaultDecoration { get { return !CompatibilitySettings.UseLegacySchedulerCellDecoration && DrawDefaultDecoration; } }
        protected virtual bool RaiseTimeRegionsRendering { get { return false; } }
        protected virtual bool CanHitTest { get { return false; } }
        protected override void OnVOffsetChanged(double oldValue, double newValue) {
            base.OnVOffsetChanged(oldValue, newValue);
            InvalidateVisual();
        }
        protected override void InvalidateTimeRegionsOverride() {
            TimeRegionDrawings.Invalidate();
        }
        protected override void OnRowIndexOffsetChanged() {
            base.OnRowIndexOffsetChanged();
            InvalidateVisual();
        }
        protected override void OnSchedulerActualBrushProviderChanged() {
            if(TimeRegionDrawings.RecalculateRegionsFill())
                InvalidateVisual();
        }
        /// <summary>
        /// Rebuilds the drawings if they were invalidated, and repaints only when that happened.
        /// The panel takes all available space.
        /// </summary>
        protected override Size MeasureOverrideCore(Size avSize) {
            if(TimeRegionDrawings.EnsureDrawings())
                InvalidateVisual();
            return avSize;
        }
        /// <summary>
        /// Sealed, so derived panels change what is drawn through RenderDefaultDecoration instead.
        /// Nothing is drawn for an empty grid. The transform is pushed only for a non-zero
        /// viewport, and it is popped only in that case.
        /// </summary>
        protected sealed override void OnRender(DrawingContext dc) {
            if(!ActualDrawDefaultDecoration || Rows < 1 || Columns < 1)
                return;
            Rect viewPort = ViewPort;
            bool hasOffset = !viewPort.Y.IsZero() || !viewPort.X.IsZero();
            if(hasOffset)
                dc.PushTransform(new TranslateTransform(-viewPort.X, -viewPort.Y));
            RenderDefaultDecoration(dc, viewPort);
            if(hasOffset)
                dc.Pop();
        }
        /// <summary>
        /// Returns false if a handler of the scheduler's TimeRegionsRendering event cancels it. In
        /// that case the default drawings are skipped, and derived panels also skip their own extra
        /// drawing.
        /// </summary>
        protected internal virtual bool RenderDefaultDecoration(DrawingContext dc, Rect viewPort) {
            if(RaiseTimeRegionsRendering) {
                SchedulerControl owner = SchedulerControl.GetScheduler(this);
                if(owner != null && owner.HasTimeRegionsRenderingEvent) {
                    TimeRegionsRenderingEventArgs args = new TimeRegionsRenderingEventArgs(TimeRegionDrawings.GetDrawings(), this, dc);
                    owner.RaiseTimeRegionsRendering(args);
                    if(args.Cancel)
                        return false;
                }
            }
            TimeRegionDrawings.GetDrawings().ForEach(x => x.Draw(dc, CellsInfo, viewPort));
            return true;
        }
        /// <summary>
        /// Returns the regions under a panel point, with the topmost, last-drawn one first. The
        /// result is always empty when hit testing is disabled or the grid has no cells.
        /// </summary>
        public IList<ISelectableInterval> GetHitViewModels(Point hitPoint) {
            List<ISelectableInterval> result = new List<ISelectableInterval>();
            if(!CanHitTest || CellsInfo.Columns < 1 || CellsInfo.Rows < 1)
                return result;
            // Converts the point to content coordinates by adding the row offset of the vertical
            // scroll position, but only when scrolling is allowed. X is left unchanged.
            double offsetY = AllowScroll ? CellsInfo.GetRowOffset(VScrollInfo.Offset) : 0.0;
            Point innerHitPoint = new Point(hitPoint.X, hitPoint.Y + offsetY);
            IList<TimeRegionDecorationDrawing> decorationDrawings = TimeRegionDrawings.GetDrawings();
            for(int i = decorationDrawings.Count - 1; i >= 0; i--) {
                TimeRegionDecorationDrawing decorationDrawing = decorationDrawings[i];
                // Only TimeRegionViewModel entries are reported. Other region kinds are never
                // returned, even if their drawing is hit.
                if(decorationDrawing.TimeRegion is TimeRegionViewModel && decorationDrawing.HitTest(innerHitPoint, CellsInfo))
                    result.Add((TimeRegionViewModel)decorationDrawing.TimeRegion);
            }
            return result;
        }
    }}
