/*
 * Multi-binding converter that returns Visible when the first value, a bool, is true and the
 * second is AccordionViewMode.NavigationPane, and Collapsed otherwise. ProvideValue returns the
 * instance itself, so XAML can use it inline; converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.Accordion.Native {
    //------------------------------------------------------------------------
    public class OverflowControlVisibilityConverter : MarkupExtension, IMultiValueConverter {
        //------------------------------------------------------------------------
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The values must arrive in this order with these types, as the direct casts throw
            // otherwise.
            var isOverflowContentVisible = (bool)values[0];
            var viewMode = (AccordionViewMode)values[1];
            return isOverflowContentVisible && viewMode == AccordionViewMode.NavigationPane ? Visibility.Visible : Visibility.Collapsed;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
