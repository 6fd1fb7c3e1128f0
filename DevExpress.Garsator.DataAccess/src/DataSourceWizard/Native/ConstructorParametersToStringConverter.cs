/*
 * Turns a constructor's parameter view info into one line of display text. The class is also a
 * markup extension that returns itself, so XAML can use it inline as a one-way converter.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Utils;
using DevExpress.DataAccess.Native.ObjectBinding;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
	public class ConstructorParametersToStringConverter : MarkupExtension, IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// A binding with no value yet yields null before the type check.
			if(value == DependencyProperty.UnsetValue) return null;
			var info = Guard.ArgumentMatchType<ParametersViewInfo>(value, "value");
			// Null parameter data shows as empty text.
			if(info.Data == null) return string.Empty;
			// Each parameter becomes its short type name, a space and its name. These are joined
			// with ", " and wrapped as ctor(...), so an empty non-null list gives "ctor()".
			var forDisplay = string.Join(", ", info.Data.Select(pi => TypeNamesHelper.ShortName(pi.ParameterType) + " " + pi.Name));
			return "ctor(" + forDisplay + ")";
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
