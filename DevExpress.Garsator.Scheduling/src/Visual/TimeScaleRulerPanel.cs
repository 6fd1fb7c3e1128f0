/*
 * Draws one row of date headers for a timeline time scale. Measuring first collapses every header
 * into a reuse pool. It then splits the visible range into the scale's intervals and takes a
 * pooled or new DateHeaderControl for each one. Each header's horizontal slot comes from its
 * offset and width at the scale controller's time per pixel. Arranging places every recorded
 * header at the tallest measured height, and changing TimeScale or VisibleRange triggers measuring
 * again.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Garsator.Scheduling.VisualData;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Scheduling;
    using DevExpress.Garsator.Scheduling.Internal;
    using Mvvm.UI.Native;
    using System.Linq.Expressions;
    using Point = System.Windows.Point;
    using Size = System.Windows.Size;
    using Rect = System.Windows.Rect;
    using ViewBase = DevExpress.Garsator.Scheduling.ViewBase;
    using DevExpress.Mvvm;

    public class TimeScaleRulerPanel : Panel {
        public static readonly DependencyProperty TimeScaleProperty;
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty VisibleRangeProperty;

        static TimeScaleRulerPanel() {
            DependencyPropertyRegistrator<TimeScaleRulerPanel>.New()
                .Register(x => x.TimeScale, out TimeScaleProperty, (ITimeScale)null,
                    (d, e) => d.InvalidateMeasure())
                .Register(x => x.View, out ViewProperty, (ViewBase)null)
                .Register(x => x.VisibleRange, out VisibleRangeProperty, default(DateTimeRange), (d, e) => d.VisibleRangeChanged(e));
        }

        /// <summary>
        /// Collapsed headers waiting for reuse. Headers leave this list in GetOrCreateItem and
        /// return in ClearItem, and they stay in Children the whole time.
        /// </summary>
        private List<DateHeaderControl> headersCache = new List<DateHeaderControl>();
        /// <summary>
        /// Layout slots recorded by the last measure pass, keyed by header. Only headers shown in
        /// that pass are listed here, so only they get arranged.
        /// </summary>
        private Dictionary<DateHeaderControl, Rect> rects = new Dictionary<DateHeaderControl, Rect>();
        private double maxItemHeight;

        /// <summary>
        /// Falls back to zero when there is no view, no timeline view, or the controller is not a
        /// ScheduleViewTimeScaleController.
        /// </summary>
        TimeSpan TimeSpanPerPixel {
            get {
                return (View?.TimelineView?.ScaleController as ScheduleViewTimeScaleController)?.TimeSpanPerPixel ?? TimeSpan.Zero;
            }
        }

        public DateTimeRange VisibleRange {
            get { return (DateTimeRange)GetValue(VisibleRangeProperty); }
            set { SetValue(VisibleRangeProperty, value); }
        }
        public ViewBase View {
            get { return (ViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        public ITimeScale TimeScale {
            get { return (ITimeScale)GetValue(TimeScaleProperty); }
            set { SetValue(TimeScaleProperty, value); }
        }
        /// <summary>
        /// A ContentPresenter receives the view model as content only. A ContentControl receives it
        /// as both content and data context. Any other element receives it as data context.
        /// </summary>
        void SetDataContext(object dc, FrameworkElement child) {
            var itemPresenter = child as ContentPresenter;
            if(itemPresenter != null) {
                itemPresenter.Content = dc;
                return;
            }
            var contentControl = child as ContentControl;
            if(contentControl != null) {
                contentControl.DataContext = contentControl.Content = dc;
                return;
            }
            child.DataContext = dc;
        }
        DateHeaderControl GetOrCreateItem(DateTimeRange range) {
            DateHeaderControl item = null;
            // The oldest pooled header is reused first. Only new headers are added to Children, so
            // the child count grows only to the largest number of intervals shown at once.
            if(headersCache.Count > 0) {
                item = headersCache[0];
                headersCache.RemoveAt(0);
                item.Visibility = Visibility.Visible;
            } else {
                item = new DateHeaderControl();
                Children.Add(item);
            }
            SetDataContext(new TimelineDateHeaderViewModel(View.Scheduler, range, ResourceItemEmpty.Resource, TimeScale.GetDisplayTexts(range)), item);
            return item;
        }
        void ClearItem(DateHeaderControl header) {
            // This check stops a header from entering the pool twice, because MeasureOverride
            // clears every child, including headers that are already collapsed.
            if(header.Visibility == Visibility.Visible && header.DataContext != null) {
                headersCache.Add(header);
                header.Visibility = Visibility.Collapsed;
                header.DataContext = null;
            }
        }

        public void VisibleRangeChanged(DependencyPropertyChangedEventArgs e) {
            InvalidateMeasure();
        }


        ScheduleViewTimeScaleController ScaleController {
            get {
                return (View?.TimelineView?.ScaleController as ScheduleViewTimeScaleController);
            }
        }

        protected override Size MeasureOverride(Size availableSize) {
            foreach(var child in Children) {
                ClearItem(child as DateHeaderControl);
            }
            rects.Clear();
            maxItemHeight = 0;
            // Without a controller, or when this scale is hidden, every header stays collapsed and
            // the panel reports zero height.
            if(ScaleController == null || !ScaleController.GetIsTimeScaleVisible(TimeScale)) {
                return new Size(availableSize.Width, 0);
            }
            // Time per pixel is refreshed for the current width before any offset or width is
            // computed from it.
            ScaleController.UpdateTimeSpanPerPixelIfNeeded(availableSize.Width);
            // Offsets count from the visible start, or from the scheduler start when the visible
            // range is empty.
            DateTime rangeStart = VisibleRange.IsEmpty ? View.Scheduler.Start : VisibleRange.Start;
            
            foreach(var range in CalculateTimeScaleRanges(TimeScale, VisibleRange)) {

                var offset = WorkTimeHelper.CalcRangeWidth(new DateTimeRange(rangeStart, range.Start), TimeSpanPerPixel, false, false, View.Scheduler);
                var width = WorkTimeHelper.CalcRangeWidth(range, TimeSpanPerPixel, false, false, View.Scheduler);

                var item = GetOrCreateItem(range);
                // A header that starts at or before the visible start shows its left border.
                item.ShowLeftBorder = offset <= 0;
                // An interval cut by the left edge loses its hidden part: an offset of -30 and a
                // width of 100 leave 70. One running past the right edge is trimmed: offset 450,
                // width 100 and 500 available give 50.
                if(offset < 0)
                    width = Math.Min(availableSize.Width, width + offset);
                else
                    width = Math.Max(0, Math.Min(width, availableSize.Width - offset));
                // The left edge and the right edge are each snapped to device pixels, rather than
                // the width, so both edges land on whole pixels.
                offset = Math.Max(0, offset).RoundToDpi();
                width = Math.Max(0, width);
                item.Measure(new Size(width, availableSize.Height));
                rects[item] = new Rect(new Point(offset, 0), new Point((offset + width).RoundToDpi(), item.DesiredSize.Height));
                maxItemHeight = Math.Max(item.DesiredSize.Height, maxItemHeight);
            }
            // The height is that of the tallest header, which ArrangeOverride then applies to
            // every header.
            return new Size(availableSize.Width, maxItemHeight);
        }
        protected override Size ArrangeOverride(Size finalSize) {
            foreach(var child in rects.Keys) {
                var rect = rects[child];
                rect.Height = maxItemHeight;
                child.Arrange(rect);
            }
            return finalSize;
        }

        /// <summary>
        /// Starts at the interval that holds the range start and steps to the interval beginning at
        /// each end. It stops after the interval that contains the range end, so the last interval
        /// may extend past it. It throws on a null scale or an invalid range and yields nothing for
        /// an empty range.
        /// </summary>
        IEnumerable<DateTimeRange> CalculateTimeScaleRanges(ITimeScale timescale, DateTimeRange range) {
            if(timescale == null)
                throw new ArgumentNullException("timescale");
            if(!range.IsValid)
                throw new ArgumentException("range");
            if(range.IsEmpty)
                yield break;
            DateTimeRange tRange = timescale.GetTimeRange(range.Start);
            while(tRange.End <= range.End || tRange.Contains(range.End, false)) {
                yield return tRange;
                // An interval ending at DateTime.MaxValue has no successor, so the walk stops
                // there.
                if(tRange.End == DateTime.MaxValue)
                    break;
                tRange = timescale.GetTimeRange(tRange.End);
            }
        }
    }

    static class DpiUtils {
        /// <summary>
        /// Converts to device pixels, rounds to five decimals to absorb floating-point noise,
        /// rounds the fraction by the given midpoint rule, then scales back. At ScaleX 1.5, 10.3
        /// becomes 15.45, rounds to 15 and returns 10.
        /// </summary>
        public static double RoundToDpi(this double value, MidpointRounding midpointRounding = MidpointRounding.ToEven) {
            var scale = DevExpress.Garsator.Core.Native.ScreenHelper.ScaleX;
            var res = value * scale;
            var pre = Math.Round(res, 5);
            var cast = Math.Floor(pre);
            return (cast + Math.Round(pre - cast, midpointRounding)) / scale;
        }
    }
}
