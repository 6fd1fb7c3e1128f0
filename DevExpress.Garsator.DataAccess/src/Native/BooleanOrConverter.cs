/*
 * Multi-binding converter that gives true when at least one bound value is true, provided every
 * value is a bool. It returns its own instance when used as a markup extension.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace DevExpress.Garsator.DataAccess.Native {
    public class BooleanOrConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Even a true value cannot win over a null, unset or non-bool neighbour: {true, null}
            // gives false.
            if(values.Any(x => x == null || x == DependencyProperty.UnsetValue || !(x is bool))) {
                return false;
            }
            // An empty values array gives false, since Any over nothing is false.
            return values.Cast<bool>().Any(x => x);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
