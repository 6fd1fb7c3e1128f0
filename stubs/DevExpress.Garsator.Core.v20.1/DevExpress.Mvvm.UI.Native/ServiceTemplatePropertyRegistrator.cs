// Stand-in for the control suite's service template property registration helper (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
namespace DevExpress.Mvvm.UI.Native {
    /// <summary>
    /// Both return null with null outs; the library registers the property and returns the
    /// registrator.
    /// </summary>
    public static class ServiceTemplatePropertyRegistrator {
        public static DependencyPropertyRegistrator<T> RegisterServiceTemplateProperty<T, TService>(this DependencyPropertyRegistrator<T> registrator, Expression<Func<T, DataTemplate>> property, out DependencyProperty propertyField, out Action<T, Action<TService>> serviceAccessor) where T : DependencyObject { propertyField = default; serviceAccessor = default; return default; }
        public static DependencyPropertyRegistrator<T> RegisterServiceTemplateProperty<T, TService>(this DependencyPropertyRegistrator<T> registrator, Expression<Func<T, DataTemplate>> property, out DependencyProperty propertyField, out Action<T, Action<TService>> serviceAccessor, object arg4) where T : DependencyObject { propertyField = default; serviceAccessor = default; return default; }
    }
}
