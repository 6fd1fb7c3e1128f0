// Stand-in for the control suite's theme font scheme (absent framework).
namespace DevExpress.Office.Model {
    public class FontScheme {
        public string GetTypeface(DevExpress.Export.Xl.XlFontSchemeStyles fontIndex, System.Globalization.CultureInfo culture) { return default; }
    }
}
