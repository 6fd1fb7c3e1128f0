// Stand-in for the control suite's helper that finds a property descriptor from an expression (absent framework).
using System;
using System.ComponentModel;
using System.Linq.Expressions;
namespace DevExpress.Data.Utils {
    public static class PropertyDescriptorHelper {
        public static PropertyDescriptor GetProperty<T, TProperty>(Expression<Func<T, TProperty>> property) { return default; }
    }
}
