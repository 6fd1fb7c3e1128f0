// Stand-in for the report designer's property-list injection helpers (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    /// <summary>
    /// Both return null here, not the list with the property added.
    /// </summary>
    public static class PropertyDescriptorInjectionExtensions {
        public static IEnumerable<PropertyDescriptor> InjectProperty<T, TProperty>(this IEnumerable<PropertyDescriptor> properties, T owner, Expression<Func<T, TProperty>> property) { return default; }
        public static IEnumerable<PropertyDescriptor> InjectProperty(this IEnumerable<PropertyDescriptor> properties, DependencyProperty property, string propertyName, bool isReadOnly) { return default; }
    }
}
