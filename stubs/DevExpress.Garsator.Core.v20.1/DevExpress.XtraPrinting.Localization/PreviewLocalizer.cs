// Stand-in for the control suite's print preview localizer (absent framework).
namespace DevExpress.XtraPrinting.Localization {
    public class PreviewLocalizer {
        public static string GetString(PreviewStringId id) { return default; }
    }
}
