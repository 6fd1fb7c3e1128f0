// Stand-in for the control suite's document theme (absent framework).
namespace DevExpress.Office.Model {
    public class OfficeTheme {
        public ThemeColors Colors { get; set; }
        public DevExpress.Office.Model.FontScheme FontScheme { get; set; }
    }
}
