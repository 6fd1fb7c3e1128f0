// Stand-in for the control suite's data-access localizer (absent framework).
namespace DevExpress.DataAccess.Localization {
    public static class DataAccessLocalizer {
        public static string GetString(DataAccessStringId id) { return default; }
    }
}
