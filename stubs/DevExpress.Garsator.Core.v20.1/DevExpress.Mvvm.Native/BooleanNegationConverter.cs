// Stand-in for the control suite's boolean negation converter (absent framework).
namespace DevExpress.Mvvm.Native {
    public class BooleanNegationConverter : System.Windows.Data.IValueConverter {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) { return default; }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) { return default; }
    }
}
