/*
 * Multi-value binding converter that reports whether a column is listed among a table's similar
 * fields. It is also its own markup extension, so XAML can use it inline without a separate
 * resource.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.Native {
    public class ConditionEditorColumnBrushConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Any null or unset input, such as a binding that has not resolved yet, yields null
            // rather than a bool.
            if(values.Any(x => x == null || x == DependencyProperty.UnsetValue))
                return null;
            var similarFields = (IDictionary<string, IEnumerable<string>>)values[0];
            var column = (string)values[1];
            var table = (string)values[2];
            // Values must arrive as dictionary, column, table. ContainsKey runs first so Single
            // never searches for an absent key. Example: "Orders" mapped to {"Id", "Date"} with
            // column "Date" gives true, and column "Total" gives false.
            return similarFields.ContainsKey(table) && similarFields.Single(x => x.Key == table).Value.Any(x => x == column);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
