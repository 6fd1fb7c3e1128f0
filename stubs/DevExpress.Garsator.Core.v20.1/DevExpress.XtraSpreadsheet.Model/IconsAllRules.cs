// Stand-in for the control suite's conditional formatting icon choice (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum IconsAllRules {
        NoIcon
    }
}
