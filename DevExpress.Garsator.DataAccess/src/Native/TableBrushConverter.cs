/*
 * Multi-value converters that report whether a table appears as a key in a similar-fields
 * dictionary. TableBrushConverter works with AliasedItem keys and is created from XAML through
 * TableBrushConverterExtension. ConditionEditorTableBrushConverter works with string table names
 * and is its own markup extension.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.Native {
    public class TableBrushConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Any null or unset binding value yields null instead of true or false.
            if(values.Any(x => x == null || x == DependencyProperty.UnsetValue))
                return null;
            var similarFields = (IDictionary<AliasedItem, IEnumerable<AliasedItem>>)values[0];
            var table = (AliasedItem)values[1];
            // Values must arrive as dictionary, then table. A key counts even if its list of
            // similar items is empty, and the match uses the dictionary's key comparison for
            // AliasedItem.
            return similarFields.ContainsKey(table);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }

    public class ConditionEditorTableBrushConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            if(values.Any(x => x == null || x == DependencyProperty.UnsetValue))
                return null;
            var similarFields = (IDictionary<string, IEnumerable<string>>)values[0];
            var table = (string)values[1];
            // Example: with keys {"Orders"}, table "Orders" gives true and "Customers" gives
            // false.
            return similarFields.ContainsKey(table);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // The extension object is the converter itself, so no separate converter instance is
            // created.
            return this;
        }
    }

    public class TableBrushConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // Builds a new TableBrushConverter each time XAML evaluates the extension.
            return new TableBrushConverter();
        }
    }
}
