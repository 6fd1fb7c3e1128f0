/*
 * Renders a ConditionStringInfo as display text for a multi-binding. values[0] is the info,
 * values[1] a display-name provider and values[2] a flag that enables display names. Column names
 * are joined with a localized separator and placed into the info's localized format string. The
 * converter returns itself from ProvideValue, so it also serves as its own markup extension.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Data;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using ColumnInfo = DevExpress.DataAccess.Native.Sql.QueryBuilder.ConditionStringInfo.ColumnInfo;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ConditionStringInfoToDisplayTextConverter : MarkupExtension, IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            var info = values[0] as ConditionStringInfo;
            if(info == null) {
                return null;
            }

            var columns = info.Columns;

            // When any value is null or unset, or the flag is false, raw names are shown. Past
            // this point all three values are read, so the binding must supply at least three.
            if(values.Any(x => x == null || x == DependencyProperty.UnsetValue) || !(bool)values[2]) {
                return FormatColumns(columns, info.JoinType, DataAccessLocalizer.GetString(info.Format));
            }

            var provider = (IDisplayNameProvider)values[1];
            // Table and column are each looked up as a single-element path, and either falls back
            // to its raw name when the provider returns null.
            var columnsWithDisplayName = columns.Select(x => new ColumnInfo(provider.GetFieldDisplayName(new[] { x.Table }) ?? x.Table, provider.GetFieldDisplayName(new[] { x.Column }) ?? x.Column));

            return FormatColumns(columnsWithDisplayName, info.JoinType, DataAccessLocalizer.GetString(info.Format));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        private static object FormatColumns(System.Collections.Generic.IEnumerable<ColumnInfo> columns, string joinType, string formatString) {
            // Each ColumnInfo is turned into text by its own ToString during the join.
            var columnString = string.Join(DataAccessLocalizer.GetString(DataAccessStringId.ColumnSeparator), columns);
            // With no join type the format gets the columns as {0}. Otherwise the join type is {0}
            // and the columns are {1}.
            if(joinType == null) {
                return string.Format(formatString, columnString);
            }
            return string.Format(formatString, joinType, columnString);
        }
    }
}
