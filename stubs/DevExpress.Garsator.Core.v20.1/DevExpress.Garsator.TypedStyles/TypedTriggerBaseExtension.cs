// Stand-in for the control suite's base of typed trigger conditions (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.TypedStyles {
    public class TypedTriggerBaseExtension {
        protected T GetValue<T>(DependencyProperty property, Type ownerType) {
            return default(T);
        }
        protected void SetValue(DependencyProperty property, object value) {
        }
    }
}
