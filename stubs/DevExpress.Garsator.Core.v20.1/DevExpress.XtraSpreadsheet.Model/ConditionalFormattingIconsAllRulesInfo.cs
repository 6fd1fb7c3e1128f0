// Stand-in for the control suite's conditional formatting icon catalogue (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public static class ConditionalFormattingIconsAllRulesInfo {
        public static System.Collections.Generic.Dictionary<IconsAllRules, string> IconToolTips { get { return default; } }
        public static System.Collections.Generic.Dictionary<IconsAllRules, ConditionalFormattingCustomIcon> IconsInfo { get { return default; } }
    }
}
