// Stand-in for the control suite's base of typed styles (absent framework).
using System;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.TypedStyles {
    public class TypedStyleBase {
        protected virtual Type GetTargetType() {
            return default(Type);
        }
        /// <summary>
        /// Values passed to SetValue or SetSource are not kept, and the getters always return
        /// defaults.
        /// </summary>
        protected T GetValue<T>(DependencyProperty property, Type ownerType) {
            return default(T);
        }
        protected void SetValue(DependencyProperty property, object value) {
        }
        protected MarkupExtension GetSource_(DependencyProperty property) {
            return default(MarkupExtension);
        }
        protected void SetSource(DependencyProperty property, MarkupExtension value) {
        }
        protected void AddHandler(RoutedEvent routedEvent, Delegate handler) {
        }
        protected void RemoveHandler(RoutedEvent routedEvent, Delegate handler) {
        }
    }
}
