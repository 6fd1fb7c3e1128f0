// Stand-in for the control suite's fluent dependency property registration helper (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Collections;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Native {
    public class DependencyPropertyRegistrator<T> where T : DependencyObject {
        public static DependencyPropertyRegistrator<T> New() {
            return default;
        }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue) {
            propertyField = default;
            return default;
        }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T> changedCallback) {
            propertyField = default;
            return default;
        }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback) {
            propertyField = default;
            return default;
        }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback) {
            propertyField = default;
            return default;
        }
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue) {
            propertyFieldKey = default;
            propertyField = default;
            return default;
        }
        public DependencyPropertyRegistrator<T> AddOwner<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, DependencyProperty sourceProperty) {
            propertyField = default;
            return default;
        }
        public DependencyPropertyRegistrator<T> OverrideMetadata<TProperty>(DependencyProperty property, TProperty defaultValue) {
            return default;
        }
        public DependencyPropertyRegistrator<T> OverrideMetadata<TProperty>(DependencyProperty property, Action<T, TProperty, TProperty> changedCallback, Func<T, TProperty, TProperty> coerceCallback) {
            return default;
        }
        public DependencyPropertyRegistrator<T> OverrideDefaultStyleKey() {
            return default;
        }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, FrameworkPropertyMetadataOptions? options = null) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Func<T, Action> changedCallback) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Func<T, Action<DependencyPropertyChangedEventArgs>> changedCallback) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback, FrameworkPropertyMetadataOptions? options = null) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback, Func<T, TProperty, TProperty> coerceCallback, FrameworkPropertyMetadataOptions? options = null) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue, Action<T> changedCallback) { propertyFieldKey = default; propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterAttached<TProperty>(Expression<Func<T, TProperty>> getMethodName, out DependencyProperty propertyField, TProperty defaultValue) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterAttached<TProperty>(Expression<Func<T, TProperty>> getMethodName, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> OverrideMetadata(DependencyProperty property, Action<T> changedCallback, Func<T, bool, bool> coerceCallback) { return default; }
        public DependencyPropertyRegistrator<T> OverrideMetadata(DependencyProperty property, Action<T> changedCallback, Func<T, IEnumerable, IEnumerable> coerceCallback) { return default; }
		public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(System.Linq.Expressions.Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback) { propertyFieldKey = null; propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> RegisterAttachedReadOnly<TTarget, TProperty>(System.Linq.Expressions.Expression<Func<TTarget, TProperty>> getMethod, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue) { propertyFieldKey = null; propertyField = null; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue = default(TProperty), FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T> changedCallback, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue = default(TProperty), FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyFieldKey = default; propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue, Action<T> changedCallback, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyFieldKey = default; propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyFieldKey = default; propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> RegisterAttached<TOwner, TProperty>(Expression<Func<TOwner, TProperty>> getMethodName, out DependencyProperty propertyField, TProperty defaultValue) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> AddOwner<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, DependencyProperty sourceProperty, TProperty defaultValue, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { propertyField = default; return default; }
        public DependencyPropertyRegistrator<T> OverrideMetadata<TProperty>(DependencyProperty property, TProperty defaultValue, Action<T> changedCallback = null, FrameworkPropertyMetadataOptions frameworkOptions = FrameworkPropertyMetadataOptions.None) { return default; }
        public DependencyPropertyRegistrator<T> OverrideMetadata(DependencyProperty property, Action<T> changedCallback) { return default; }
        public DependencyPropertyRegistrator<T> OverrideMetadata(DependencyProperty property, Action<T> changedCallback, Func<T, object, object> coerceCallback) { return default; }
        public DependencyPropertyRegistrator<T> OverrideMetadata(DependencyProperty property, Action<T> changedCallback, Func<T, Style, Style> coerceCallback) { return default; }
        public DependencyPropertyRegistrator<T> FixPropertyValue<TProperty>(DependencyProperty property, TProperty value) { return default; }
        public void RegisterServiceTemplateProperty(object arg0, object arg1, object arg2) { }
    }
}
