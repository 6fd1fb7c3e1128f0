/*
 * Translates IconSetType values into display captions for conditional formatting and back again. A
 * static table built once holds 21 pairs. IconSetType.None takes a caption from this project's
 * localizer, and every other entry takes its caption from XtraSpreadsheetLocalizer. Convert looks
 * a caption up by key, while ConvertBack scans the table for a caption that equals the given text.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;
    using DevExpress.XtraSpreadsheet.Localization;
    using DevExpress.XtraSpreadsheet.Model;
    using DevExpress.Garsator.Spreadsheet.Localization;

    public class IconSetTypeToStringConverter : IValueConverter {
        /// <summary>
        /// Initialized once per application domain, so captions keep the localizer strings in
        /// effect when the type is first used.
        /// </summary>
        static Dictionary<IconSetType, string> conversionTable = CreateConversionTable();

        static Dictionary<IconSetType, string> CreateConversionTable() {
            // Dictionary.Add throws ArgumentException on a repeated key, so each IconSetType can
            // appear only once in the table.
            var conversionTable = new Dictionary<IconSetType, string>();
            conversionTable.Add(IconSetType.None, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsCustom));
            conversionTable.Add(IconSetType.Arrows3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsArrows3Colored));
            conversionTable.Add(IconSetType.ArrowsGray3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsArrows3Gray));
            conversionTable.Add(IconSetType.Flags3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsFlags3));
            conversionTable.Add(IconSetType.TrafficLights13, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsTrafficLights3));
            conversionTable.Add(IconSetType.TrafficLights23, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsTrafficLights3Rimmed));
            conversionTable.Add(IconSetType.Signs3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsSigns3));
            conversionTable.Add(IconSetType.Symbols3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsSymbols3Circled));
            conversionTable.Add(IconSetType.Symbols23, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsSymbols3Uncircled));
            conversionTable.Add(IconSetType.Arrows4, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsArrows4Colored));
            conversionTable.Add(IconSetType.ArrowsGray4, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsArrows4Gray));
            conversionTable.Add(IconSetType.RedToBlack4, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsRedToBlack));
            conversionTable.Add(IconSetType.Rating4, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsRatings4));
            conversionTable.Add(IconSetType.TrafficLights4, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsTrafficLights4));
            conversionTable.Add(IconSetType.Arrows5, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsArrows5Colored));
            conversionTable.Add(IconSetType.ArrowsGray5, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsArrows5Gray));
            conversionTable.Add(IconSetType.Rating5, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsRatings5));
            conversionTable.Add(IconSetType.Quarters5, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsQuarters5));
            conversionTable.Add(IconSetType.Stars3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsStars3));
            conversionTable.Add(IconSetType.Triangles3, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsSigns3Triangles));
            conversionTable.Add(IconSetType.Boxes5, XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.Caption_ConditionalFormattingIconSetsBoxes5));
            return conversionTable;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Null or any object that is not an IconSetType yields null instead of throwing.
            if (value == null || !(value is IconSetType))
                return null;
            // The indexer throws KeyNotFoundException for an IconSetType value that was not added
            // to the table.
            return conversionTable[(IconSetType)value];
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // A linear scan compares each caption with value.ToString(). If two icon sets shared
            // the same caption text, the key met first in enumeration order is returned. A null
            // value throws NullReferenceException, and text matching no caption yields null.
            foreach (IconSetType key in conversionTable.Keys) {
                if (conversionTable[key] == value.ToString())
                    return key;
            }
            return null;
        }
    }
}
