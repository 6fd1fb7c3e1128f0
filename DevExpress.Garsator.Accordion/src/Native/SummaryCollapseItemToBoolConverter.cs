/*
 * Returns false when the bound value is an AccordionItem and true for anything else, null
 * included. ProvideValue returns the instance, so it can be used inline in XAML; back conversion
 * is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.Accordion.Native {
    public class SummaryCollapseItemToBoolConverter : MarkupExtension, IValueConverter {
        //------------------------------------------------------------------------
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (value is AccordionItem) ? false : true;
        }
        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
