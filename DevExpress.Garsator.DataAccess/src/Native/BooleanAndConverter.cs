/*
 * Multi-binding converter that gives true only when every bound value is a bool and all of them
 * are true. As a markup extension it returns its own instance, so XAML can use it inline.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace DevExpress.Garsator.DataAccess.Native {
    public class BooleanAndConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // A single null, unset or non-bool value makes the result false, so the Cast<bool>
            // below cannot fail.
            if(values.Any(x => x == null || x == DependencyProperty.UnsetValue || !(x is bool))) {
                return false;
            }
            // An empty values array passes the check above and yields true, since All over nothing
            // is true.
            return values.Cast<bool>().All(x => x);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
