/*
 * Turns a bound value into the filter panel caption by inserting the value's text into the
 * localized caption format. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Grid
{
    public class FilterPanelCaptionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null input gives null rather than a caption with an empty slot.
            if (value == null) return null;
			return string.Format(GridControlLocalizer.GetString(GridControlStringId.FilterPanelCaption), value.ToString());
		}

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
