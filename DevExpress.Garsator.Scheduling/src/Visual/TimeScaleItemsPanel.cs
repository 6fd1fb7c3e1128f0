/*
 * Stacks children vertically across the full width. Measuring gives each child the whole available
 * size, takes the widest desired width and sums the desired heights. Arranging stretches every
 * child by one shared ratio to fill any extra height, snapping each height to device pixels. The
 * last child takes the leftover, so the rows add up to the target height exactly.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    using System.Linq;
    using Point = System.Windows.Point;
    using Size = System.Windows.Size;
    using Rect = System.Windows.Rect;

    public class TimeScaleItemsPanel : Panel {
        protected override Size MeasureOverride(Size availableSize) {
            var desiredSize = Children.Cast<UIElement>().Aggregate(new Size(0, 0),
                (size, child) => {
                    child.Measure(availableSize);
                    return new Size(Math.Max(size.Width, child.DesiredSize.Width), size.Height + child.DesiredSize.Height);
                }
            );
            return desiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize) {
            var originalHeight = Children.Cast<UIElement>().Sum(x => x.DesiredSize.Height);
            // Height never drops below the stacked desired heights: desired 20 and 30 with a final
            // height of 80 give a scale of 1.6, so the first child gets 32 and the last gets 80 -
            // 32 = 48.
            var maxHeight = Math.Max(originalHeight, finalSize.Height);
            // A total desired height of zero gives a scale of 0, so every child but the last gets
            // zero height and the last fills the whole height.
            var scale = originalHeight > double.Epsilon
                ? maxHeight / originalHeight
                : 0;
            var width = finalSize.Width;
            var resultHeight = Children.Cast<UIElement>().Aggregate(new { Height = 0.0, Index = 0 }, (aggregate, child) => {
                var height = aggregate.Index == Children.Count - 1
                    ? maxHeight - aggregate.Height
                    : (child.DesiredSize.Height * scale).RoundToDpi();
                child.Arrange(new Rect(0, aggregate.Height, width, height));
                return new { Height = aggregate.Height + height, Index = aggregate.Index + 1 };
            }).Height;
            return new Size(finalSize.Width, resultHeight);
        }
    }
}
