/*
 * Maps an AccordionItem container to its data item through AccordionHelper.GetItemFromContainer; a
 * value that is not an AccordionItem, or null, converts to null. The binding is one way:
 * ConvertBack throws.
 */
using DevExpress.Mvvm.Native;
using System;
using System.Windows.Data;
using DevExpress.Garsator.Accordion.Utils;

namespace DevExpress.Garsator.Accordion.Native {
    //--------------------------------------------------------------------------
    public class AccordionItemConverter : IValueConverter {
        //------------------------------------------------------------------------
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (value as AccordionItem).With(x => AccordionHelper.GetItemFromContainer(x));
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
