/*
 * Computes a grid length from a multi-binding, and the length is never negative. The class is a
 * markup extension that returns itself, so XAML can use it inline as the converter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.Diagram.Native {
    public class RadioButtonAlignmentConverter : MarkupExtension, IMultiValueConverter {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // The length is values[0] minus values[1], plus the left side of the thickness, plus
            // the parameter read as a number. For example, 100 - 60 + 4 + 2 gives 46, and a result
            // below zero becomes 0.
            double stickLenght = (double)values[0] - (double)values[1] + ((Thickness)values[2]).Left + double.Parse(parameter.ToString());
            return new GridLength(stickLenght > 0 ? stickLenght : 0);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
