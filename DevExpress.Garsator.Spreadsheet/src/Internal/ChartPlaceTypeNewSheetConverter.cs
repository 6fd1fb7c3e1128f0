/*
 * Two WPF converters let a pair of checkable controls share one ChartPlaceType binding. Each
 * reports true only when the value equals its own option. Writing back true selects that option,
 * and false selects the other one, so ConvertBack yields only NewSheet or ObjectIn.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Windows.Data;

using DevExpress.XtraSpreadsheet.Model;

#endregion

namespace DevExpress.Garsator.Spreadsheet.Internal {
    #region ChartPlaceTypeNewSheetConverter
    public class ChartPlaceTypeNewSheetConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Unboxing needs a ChartPlaceType: null throws NullReferenceException and any other
            // type throws InvalidCastException.
            ChartPlaceType chartPlaceType = (ChartPlaceType)value;
            return chartPlaceType == ChartPlaceType.NewSheet;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            bool isChecked = (bool)value;
            // Unchecking this control selects ObjectIn, which keeps the two converters in step.
            return isChecked ? ChartPlaceType.NewSheet : ChartPlaceType.ObjectIn;
        }

        #endregion
    }
    #endregion

    #region ChartPlaceTypeObjectInConverter
    public class ChartPlaceTypeObjectInConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            ChartPlaceType chartPlaceType = (ChartPlaceType)value;
            return chartPlaceType == ChartPlaceType.ObjectIn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            bool isChecked = (bool)value;
            // Mirrors the NewSheet converter, so false here means NewSheet.
            return isChecked ? ChartPlaceType.ObjectIn : ChartPlaceType.NewSheet;
        }

        #endregion
    }
    #endregion
}
