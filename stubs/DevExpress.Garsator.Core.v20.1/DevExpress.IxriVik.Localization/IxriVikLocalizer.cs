// Stand-in for the rich-text engine's localizer (absent framework).
namespace DevExpress.IxriVik.Localization {
    public static class IxriVikLocalizer {
        public static string GetString(IxriVikStringId id) {
            return default;
        }
    }
}
