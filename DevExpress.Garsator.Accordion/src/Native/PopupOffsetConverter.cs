/*
 * Negates a double for binding, so 12.5 becomes -12.5; the value must be a boxed double, since
 * unboxing anything else throws InvalidCastException. The instance itself is the markup extension
 * value, and back conversion throws.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.Accordion.Native {
    //------------------------------------------------------------------------
    public class PopupOffsetConverter : MarkupExtension, IValueConverter {
        //------------------------------------------------------------------------
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return -(double)value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
