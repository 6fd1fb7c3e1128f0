/*
 * Builds WPF bindings whose Source is an explicit object rather than the element's inherited data
 * context, and attaches or removes them on dependency properties. CreateBindingCore sets the path,
 * source and mode, and the public factories only pick the mode. SetupDataContextBinding uses the
 * one-way factory to make an inner element follow its owner's DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Garsator.Scheduling.Internal {
    internal class InnerBindingHelper {
        /// <summary>
        /// Returns the binding without applying it, so the caller attaches it. A null propPath
        /// gives a binding with no path, and the bound value is then the source object itself.
        /// </summary>
        internal static Binding CreateBindingCore(object source, string propPath, BindingMode mode) {
            Binding newBinding = new Binding(propPath);
            newBinding.Source = source;
            newBinding.Mode = mode;
            return newBinding;
        }
        internal static void SetBinding(DependencyObject target, object source, DependencyProperty targetDependencyProperty, string sourcePropertyName) {
            Binding newBinding = new Binding();
            newBinding.Source = source;
            newBinding.Mode = BindingMode.OneWay;
            newBinding.Path = new PropertyPath(sourcePropertyName);
            BindingOperations.SetBinding(target, targetDependencyProperty, newBinding);
        }
        /// <summary>
        /// ClearValue removes the local value, including a binding set through SetBinding. The
        /// property then falls back to its style, inherited or default value.
        /// </summary>
        internal static void ClearBinding(DependencyObject target, DependencyProperty targetDependencyProperty) {
            target.ClearValue(targetDependencyProperty);
        }
        public static Binding CreateTwoWayPropertyBinding(object source, string propPath) {
            return CreateBindingCore(source, propPath, BindingMode.TwoWay);
        }
        /// <summary>
        /// Has no path, so the target receives the source object itself rather than one of its
        /// properties.
        /// </summary>
        public static Binding CreateOneWayPropertyBinding(object source) {
            return CreateOneWayPropertyBinding(source, null);
        }
        public static Binding CreateOneWayPropertyBinding(object source, string propPath) {
            return CreateBindingCore(source, propPath, BindingMode.OneWay);
        }
        /// <summary>
        /// Any earlier DataContext binding is cleared first. Calling this again with another owner
        /// therefore replaces the old link, and passing a null owner leaves the inner element
        /// unbound.
        /// </summary>
        public static void SetupDataContextBinding(FrameworkElement owner, FrameworkElement innerObject) {
            if (innerObject != null) {
                BindingOperations.ClearBinding(innerObject, FrameworkElement.DataContextProperty);
            }
            if (owner != null && innerObject != null) {
                innerObject.SetBinding(FrameworkElement.DataContextProperty, CreateOneWayPropertyBinding(owner, "DataContext"));
            }
        }
    }
}
