/*
 * Converts between GenericFilterOperator values and localized operator captions for the custom
 * autofilter menu. PopuplateFilterOperatorTable must run before Convert receives a value other
 * than None and before any ConvertBack call. Until then the table is null and enumerating it
 * throws NullReferenceException. The flag passed to PopuplateFilterOperatorTable decides whether
 * the four comparison operators get date captions or numeric captions.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using DevExpress.XtraSpreadsheet.Commands;
    using DevExpress.XtraSpreadsheet.Localization;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    public class NoneToNullFilterOperatorConverter : IValueConverter {
        /// <summary>
        /// Keyed by caption text, so it maps caption to operator. Each populate call replaces the
        /// whole table.
        /// </summary>
        Dictionary<string, GenericFilterOperator> filterOperatorTable;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            GenericFilterOperator initialValue = (GenericFilterOperator)value;
            // None becomes null before the table is read, even though the table also holds a
            // caption for None. This path works before the table is populated.
            if(initialValue == GenericFilterOperator.None) {
                return null;
            }
            else {
                // Reverse lookup by scanning: each operator is added only once per table, so at
                // most one key can match.
                foreach (string key in filterOperatorTable.Keys) {
                    if (filterOperatorTable[key] == initialValue) {
                        return key;
                    }
                }
            }
            // Reached when the operator has no entry in the current table.
            return null;
        }

        /// <summary>
        /// A null value throws NullReferenceException. The None caption converts back to
        /// GenericFilterOperator.None, although Convert never produces that caption. Unknown text
        /// yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            foreach (string key in filterOperatorTable.Keys) {
                if (key == value.ToString()) {
                    return filterOperatorTable[key];
                }
            }
            return null;
        }
        /// <summary>
        /// For example, with IsDateTimeFilter true, GreaterThan is keyed by the "is after" caption,
        /// so Convert(GreaterThan) returns that caption. With the flag false it returns the "is
        /// greater than" caption instead.
        /// </summary>
        public void PopuplateFilterOperatorTable(bool IsDateTimeFilter) {
            // The table is built in a local and assigned only at the end. If Add throws on two
            // identical localized captions, the previous table stays in place.
            Dictionary<string, GenericFilterOperator> operatorTable = new Dictionary<string, GenericFilterOperator>();
            // Nine operators are common to both modes; only the four ordering comparisons differ
            // by filter kind.
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterNone), GenericFilterOperator.None);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterEquals), GenericFilterOperator.Equal);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterDoesNotEqual), GenericFilterOperator.NotEqual);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterBeginsWith), GenericFilterOperator.BeginsWith);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterDoesNotBeginWith), GenericFilterOperator.DoesNotBeginWith);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterEndsWith), GenericFilterOperator.EndsWith);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterDoesNotEndWith), GenericFilterOperator.DoesNotEndWith);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterContains), GenericFilterOperator.Contains);
            operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterDoesNotContain), GenericFilterOperator.DoesNotContain);
            if (IsDateTimeFilter) {
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsAfter), GenericFilterOperator.GreaterThan);
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsOnOrAfter), GenericFilterOperator.GreaterThanOrEqual);
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsBefore), GenericFilterOperator.LessThan);
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsOnOrBefore), GenericFilterOperator.LessThanOrEqual);
            }
            else {
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsGreaterThan), GenericFilterOperator.GreaterThan);
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsGreaterThanOrEqual), GenericFilterOperator.GreaterThanOrEqual);
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsLessThan), GenericFilterOperator.LessThan);
                operatorTable.Add(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_JMenuItemCustomAutoFilterIsLessThanOrEqual), GenericFilterOperator.LessThanOrEqual);
            }
            // Swapping the whole reference means later conversions see either the old table or the
            // complete new one.
            filterOperatorTable = operatorTable;
        }
    }
}
