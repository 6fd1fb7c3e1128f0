// Stand-in for the control suite's office localizer (absent framework).
namespace DevExpress.Office.Localization {
    public class OfficeLocalizer {
        public static string GetString(OfficeStringId id) { return default; }
    }
}
