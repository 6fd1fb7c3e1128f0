/*
 * Turns a bound enum value into the list of every value of its enum type, for use as an items
 * source. The markup extension lets XAML create the converter inline.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.Native {
    public class EnumToItemsSourceConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Null or non-enum input yields null, so the target gets no items.
            if(value == null || !value.GetType().IsEnum) return null;
            return Enum.GetValues(value.GetType());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }

    public class EnumToItemsSourceConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider){
            return new EnumToItemsSourceConverter();
        }
    }

}
