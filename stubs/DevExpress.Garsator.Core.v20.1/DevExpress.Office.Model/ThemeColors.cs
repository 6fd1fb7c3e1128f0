// Stand-in for the control suite's theme colors (absent framework).
namespace DevExpress.Office.Model {
    public class ThemeColors {
    }
}
