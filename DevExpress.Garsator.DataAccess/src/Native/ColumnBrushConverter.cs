using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.Native {
    /// <summary>
    /// Expects the alias map, the current column and a column, in that order, and returns a bool.
    /// </summary>
    public class ColumnBrushConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Gives null while any binding is null or unset.
            if (values.Any(x => x == null || x == DependencyProperty.UnsetValue))
                return null;
            var aliasToColumns = (IDictionary<AliasedItem, IEnumerable<AliasedItem>>)values[0];
            var currentColumn = (AliasedItem)values[1];
            var column = (AliasedItem)values[2];
            // True when the column belongs to the current column's entry in the map, matched by
            // name and display name as the map's keys are.
            IEnumerable<AliasedItem> columns;
            return aliasToColumns.TryGetValue(currentColumn, out columns) && columns.Contains(column, new AliasedItemComparer());
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
