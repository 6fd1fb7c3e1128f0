/*
 * Rotates the attached element's layout by RotateAngle, but only while the CollapsedItemDecorator
 * inside the enclosing ListBoxEditItem reports a rotated view. On Loaded, the behavior finds that
 * decorator and binds the private IsRotatedView property to it. A change to either property
 * rebuilds the LayoutTransform. Unloaded removes the binding and drops the decorator, so changes
 * made while the element is unloaded are ignored.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace DevExpress.Garsator.Accordion {
    public class CollapsedItemRotateBehavior : Behavior<FrameworkElement> {
        public static readonly DependencyProperty RotateAngleProperty = DependencyProperty.Register("RotateAngle",
            typeof(double),
            typeof(CollapsedItemRotateBehavior),
            new PropertyMetadata(0d, (d, e) => ((CollapsedItemRotateBehavior)d).UpdateTransform()));
        /// <summary>
        /// Private property that is only fed one way by the binding set in OnLoaded.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty IsRotatedViewProperty = DependencyProperty.Register("IsRotatedView",
            typeof(bool),
            typeof(CollapsedItemRotateBehavior),
            new PropertyMetadata(false, (d, e) => ((CollapsedItemRotateBehavior)d).UpdateTransform()));

        public double RotateAngle {
            get { return (double)GetValue(RotateAngleProperty); }
            set { SetValue(RotateAngleProperty, value); }
        }
        bool IsRotatedView {
            get { return (bool)GetValue(IsRotatedViewProperty); }
            set { SetValue(IsRotatedViewProperty, value); }
        }

        CollapsedItemDecorator decorator;
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.Loaded += OnLoaded;
            AssociatedObject.Unloaded += OnUnloaded;
        }
        protected override void OnDetaching() {
            AssociatedObject.Loaded -= OnLoaded;
            AssociatedObject.Unloaded -= OnUnloaded;
            base.OnDetaching();
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            var listBoxEditItem = AssociatedObject.FindParentObject<ListBoxEditItem>();
            // The decorator is searched for inside the parent list item, not inside the attached
            // element itself.
            decorator = listBoxEditItem.FindElementByType<CollapsedItemDecorator>();
            // If the decorator's value differs from the default false, setting the binding fires
            // the change callback, which applies the first transform.
            decorator.Do(x => BindingOperations.SetBinding(this, IsRotatedViewProperty, new Binding(ItemPresenter.IsRotatedViewProperty.Name) { Source = x, Mode = BindingMode.OneWay }));
        }
        void OnUnloaded(object sender, RoutedEventArgs e) {
            // The binding is cleared before the decorator is nulled. The value then reverts to
            // false while UpdateTransform can still run, which removes any rotation that was
            // applied.
            BindingOperations.ClearBinding(this, IsRotatedViewProperty);
            decorator = null;
        }
        void UpdateTransform() {
            // Before Loaded or after Unloaded, property changes leave LayoutTransform untouched.
            if(AssociatedObject == null || decorator == null) return;
            // For example, RotateAngle 90 on a rotated view gives RotateTransform(90). An angle of
            // 0, or a view that is not rotated, clears the transform to null.
            AssociatedObject.LayoutTransform = IsRotatedView && RotateAngle != 0 ? new RotateTransform(RotateAngle) : null;
        }
    }
}
