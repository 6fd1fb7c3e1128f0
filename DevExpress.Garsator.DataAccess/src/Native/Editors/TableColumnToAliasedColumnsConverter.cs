/*
 * Multi-value binding converter that turns a table's columns into AliasedColumns pairs, labelling
 * each column with a provider display name when asked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class TableColumnToAliasedColumnsConverter : MarkupExtension, IMultiValueConverter {
        /// <summary>
        /// Expects the table, a display name provider and a bool, in that order. A null or unset
        /// table yields null. Provider names are used only when the bool is true and a provider
        /// exists, and fall back to the raw column name when the provider returns null.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            if(values[0] == null || ReferenceEquals(values[0], DependencyProperty.UnsetValue))
                return null;

            var table = (AvailableItemData) values[0];
            IEnumerable<AvailableItemData.ColumnData> columns = table.Children;
            var displayNameProvider = (IDisplayNameProvider) values[1];
            var useDisplayName = (bool) values[2];
            var useDisplayNameProvider = useDisplayName && displayNameProvider != null;

            return columns.Select(x => new AliasedColumns(x, !useDisplayNameProvider ? x.Name : displayNameProvider.GetFieldDisplayName(table.Name, x.Name) ?? x.Name));
        }

        /// <summary>
        /// The binding works one way only.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns itself, so XAML can use the converter inline as a markup extension.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
