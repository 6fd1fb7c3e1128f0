// Stand-in for the control suite's fluent dependency property registration helper (absent framework).
using System;
using System.Windows;
namespace DevExpress.Mvvm.UI.Native {
	public class DependencyPropertyRegistrator<T> where T : DependencyObject {
		public static DependencyPropertyRegistrator<T> New() { return default; }
		public DependencyPropertyRegistrator<T> Register<TProperty>(System.Linq.Expressions.Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(System.Linq.Expressions.Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback) { propertyFieldKey = null; propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> RegisterAttachedReadOnly<TTarget, TProperty>(System.Linq.Expressions.Expression<Func<TTarget, TProperty>> getMethod, out DependencyPropertyKey propertyFieldKey, out DependencyProperty propertyField, TProperty defaultValue) { propertyFieldKey = null; propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> AddOwner<TProperty>(System.Linq.Expressions.Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, DependencyProperty sourceProperty) { propertyField = null; return default; }
		public DependencyPropertyRegistrator<T> OverrideDefaultStyleKey() { return default; }
	}
}
