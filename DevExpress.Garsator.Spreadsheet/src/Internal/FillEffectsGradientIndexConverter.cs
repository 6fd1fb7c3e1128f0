/*
 * Maps a gradient style index from 0 to 5 onto a localized caption and back, so a control that
 * shows captions can bind to an integer index. Captions are fetched from the localizer on every
 * call, so both directions follow its current strings. Values outside the known set pass through
 * unchanged in both directions.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Garsator.Spreadsheet.Localization;

#endregion

namespace DevExpress.Garsator.Spreadsheet.Internal {
    #region FillEffectsGradientIndexConverter
    public class FillEffectsGradientIndexConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Unboxing requires a boxed int, so any other type throws InvalidCastException.
            switch (((int)value)) {
                case 0:
                    return GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsHorizontal);
                case 1:
                    return GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsVertical);
                case 2:
                    return GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsDiagonalUp);
                case 3:
                    return GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsDiagonalDown);
                case 4:
                    return GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFromCorner);
                case 5:
                    return GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFromCenter);
                default:
                    // An index outside 0–5 is returned as it is; for example 6 comes back as the
                    // int 6, not as a string.
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // A null value throws NullReferenceException here.
            string columnStr = value.ToString();
            // Checks run in index order and the first equal caption wins, so if two captions were
            // identical, the lower index would be returned.
            if (columnStr == GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsHorizontal))
                return 0;
            if (columnStr == GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsVertical))
                return 1;
            if (columnStr == GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsDiagonalUp))
                return 2;
            if (columnStr == GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsDiagonalDown))
                return 3;
            if (columnStr == GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFromCorner))
                return 4;
            if (columnStr == GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFromCenter))
                return 5;
            else
                return value;
        }

        #endregion
    }
    #endregion
}
