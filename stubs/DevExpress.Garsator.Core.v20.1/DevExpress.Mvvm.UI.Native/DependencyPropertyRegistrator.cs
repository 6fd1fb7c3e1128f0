// Stand-in for the MVVM helpers' fluent dependency property registrator (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Native {
    public class DependencyPropertyRegistrator<T> where T : DependencyObject {
        public static DependencyPropertyRegistrator<T> New() { return default; }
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
        public DependencyPropertyRegistrator<T> OverrideDefaultStyleKey() { return default; }
        public DependencyPropertyRegistrator<T> FixPropertyValue<TProperty>(DependencyProperty property, TProperty value) { return default; }
    }
}
