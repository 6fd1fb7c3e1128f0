/*
 * Stacks its children vertically and hides those that no longer fit in the available height.
 * Measure walks the children in order and keeps a running height. The first child that is not a
 * Path and would bring that height to or past the limit is collapsed, and so is every child after
 * it. Arrange then places the children top to bottom, aligned by the panel's HorizontalAlignment.
 * It advances the vertical position only past visible children.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System;
    using System.Windows;
    using System.Windows.Shapes;
    using DevExpress.Garsator.Scheduling.Panels;

    public class NavigationButtonPanel : RotatablePanelBase {  
        protected override System.Windows.Size MeasureOverrideCore(System.Windows.Size availableSize) {
            double elementsWidth = 0.0;
            double elementsHeight = 0.0;
            bool isOutOfBounds = false;
            foreach (FrameworkElement element in this.Children) {
                element.Visibility = isOutOfBounds ? Visibility.Collapsed : Visibility.Visible; 
                MeasureChild(element, availableSize);
                if (!isOutOfBounds) {
                    Size desiredSize = GetDesiredSize(element, false);
                    elementsWidth = Math.Max(elementsWidth, desiredSize.Width);
                    double calcHeight = elementsHeight + desiredSize.Height;
                    // A Path is always counted, even past the limit. For example, with 100
                    // available and 70 already stacked, a button 30 high gives 100, which is not
                    // below 100, so that button collapses.
                    if (calcHeight < availableSize.Height || element is Path)
                        elementsHeight = calcHeight;
                    else {
                        isOutOfBounds = true;
                        element.Visibility = Visibility.Collapsed;
                        MeasureChild(element, availableSize);
                    }
                }
            }
            return new System.Windows.Size(elementsWidth, elementsHeight);
        }
        protected override System.Windows.Rect ArrangeOverrideCore(System.Windows.Rect availableRect) {
            double arrangedYLoc = 0.0;
            foreach (FrameworkElement element in Children) {
                Size size = GetDesiredSize(element, false);
                double x = 0;
                if (this.HorizontalAlignment == HorizontalAlignment.Center)
                    x = (availableRect.Width - size.Width) / 2;
                else if(this.HorizontalAlignment == HorizontalAlignment.Stretch) {
                    // Stretch widens the child to the full width and keeps x at 0. Left also
                    // leaves x at 0.
                    size = new System.Windows.Size(availableRect.Width, size.Height);
                }
                else if (this.HorizontalAlignment == HorizontalAlignment.Right)
                    x = availableRect.Width - size.Width;
                Rect bound = new Rect(new Point(x, availableRect.Y + arrangedYLoc), size);
                ArrangeChild(element, bound);
                if (element.IsVisible)
                    arrangedYLoc += bound.Height;
            }
            return new Rect(availableRect.Location, new Size(availableRect.Width, arrangedYLoc)); 
        }
    }
}
