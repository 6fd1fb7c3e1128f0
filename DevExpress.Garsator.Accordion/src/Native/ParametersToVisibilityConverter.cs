/*
 * Multi-binding converter giving Visible when both values, summary item visible and collapsed, are
 * true; any other combination yields Collapsed. As a MarkupExtension it returns itself for inline
 * XAML use, and it has no back conversion.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.Accordion.Native {
    //------------------------------------------------------------------------
    public class ParametersToVisibilityConverter : MarkupExtension, IMultiValueConverter {
        //------------------------------------------------------------------------
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Both values must be bools in this order, as the casts throw otherwise.
            var isSummaryItemVisible = (bool)values[0];
            var isCollapsed = (bool)values[1];
            return isSummaryItemVisible && isCollapsed ? Visibility.Visible : Visibility.Collapsed;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
