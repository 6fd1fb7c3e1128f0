// Stand-in for the control suite's formula auto-complete icons (absent framework).
namespace DevExpress.Garsator.Office.UI {
    public static class FormulaAutoCompleteIcons {
        public static bool IsSvgAllowed { get; set; }
        public static DevExpress.Utils.Svg.SvgImage GetImage(DevExpress.XtraSpreadsheet.Model.AutoCompleteSuggestedObjectType type) { return default; }
    }
}
