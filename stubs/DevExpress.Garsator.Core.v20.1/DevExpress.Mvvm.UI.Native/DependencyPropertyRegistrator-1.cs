// Stand-in for the control suite's fluent dependency property registrator (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Mvvm.UI.Native {
	public class DependencyPropertyRegistrator<T> where T : DependencyObject {
		public static DependencyPropertyRegistrator<T> New() { return default; }
		public DependencyPropertyRegistrator<T> OverrideDefaultStyleKey() { return default; }
		public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue = default, Action<T, TProperty, TProperty> propertyChangedHandler = null, Func<T, TProperty, TProperty> coerceCallback = null, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T> changedCallback, Func<T, TProperty, TProperty> coerceCallback = null, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Func<T, TProperty, TProperty> coerceCallback, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue = default, Action<T, TProperty, TProperty> changedCallback = null, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { propertyFieldKey = null; propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue, FrameworkPropertyMetadataOptions options) { propertyFieldKey = null; propertyField = null; return default; }
	public DependencyPropertyRegistrator<T> RegisterAttached<TProperty>(Expression<Func<DependencyObject, TProperty>> getter, out DependencyProperty propertyField, TProperty defaultValue = default, Action<DependencyObject, TProperty, TProperty> changedCallback = null, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> AddOwner<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, DependencyProperty sourceProperty, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback = null, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> AddOwner<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, DependencyProperty sourceProperty, TProperty defaultValue, Action<T> changedCallback) { propertyField = null; return default; }
	public DependencyPropertyRegistrator<T> OverrideMetadata<TProperty>(DependencyProperty property, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback = null, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.None) { return default; }
		public DependencyPropertyRegistrator<T> OverrideMetadata<TProperty>(DependencyProperty property, TProperty defaultValue, FrameworkPropertyMetadataOptions options) { return default; }
		public DependencyPropertyRegistrator<T> OverrideMetadata(DependencyProperty property, Action<T> changedCallback) { return default; }
	}
}
