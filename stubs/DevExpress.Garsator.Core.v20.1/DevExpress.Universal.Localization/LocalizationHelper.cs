// Stand-in for the localization namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Universal.Localization {
    public static class LocalizationHelper {
    }
}
