// Stand-in for the control suite's data-access UI localizer (absent framework).
namespace DevExpress.DataAccess.UI.Localization {
    public static class DataAccessUILocalizer {
        public static string GetString(DataAccessUIStringId id) { return default; }
    }
}
