/*
 * Produces a TimeScaleRulerControl container for each time-scale item and binds it to the
 * templated parent's View one-way and VisibleRange two-way, so a ruler's range change flows back.
 * TimeScale comes from the container's own DataContext, which for a generated container is its
 * item. Clearing a container removes all three bindings before the base cleanup.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class TimeScaleItemsControl : ItemsControl {
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
            var control = TemplatedParent as TimeScaleControl;
            base.PrepareContainerForItemOverride(element, item);
            var control2 = (TimeScaleRulerControl)element;
            if(control2 == null)
                return;
            control2.SetBinding(TimeScaleRulerControl.ViewProperty, new Binding("View") { Source = control });
            control2.SetBinding(TimeScaleRulerControl.VisibleRangeProperty, new Binding("VisibleRange") { Source = control, Mode = BindingMode.TwoWay });
            // The base call has already set the DataContext, so this binding hands the item itself
            // to the ruler as its TimeScale.
            control2.SetBinding(TimeScaleRulerControl.TimeScaleProperty, new Binding("DataContext") { Source = control2 });
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
            // Dropping the bindings stops a discarded or recycled ruler from tracking the parent
            // or its old item.
            BindingOperations.ClearBinding(element, TimeScaleRulerControl.TimeScaleProperty);
            BindingOperations.ClearBinding(element, TimeScaleRulerControl.ViewProperty);
            BindingOperations.ClearBinding(element, TimeScaleRulerControl.VisibleRangeProperty);
            base.ClearContainerForItemOverride(element, item);
        }

        protected override DependencyObject GetContainerForItemOverride() {
            return new TimeScaleRulerControl();
        }
        /// <summary>
        /// A ruler placed directly in Items serves as its own container instead of being wrapped in
        /// a new ruler.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item) {
            return item is TimeScaleRulerControl;
        }
    }
}
