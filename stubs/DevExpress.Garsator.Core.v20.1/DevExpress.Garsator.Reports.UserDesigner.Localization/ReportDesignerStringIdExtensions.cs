// Stand-in for the report designer's localized string lookup (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Localization {
    public static class ReportDesignerStringIdExtensions {
        public static string GetString(this ReportDesignerStringId id) { return default; }
    }
}
