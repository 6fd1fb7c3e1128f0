// Stand-in for a type of the localization namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Universal.Localization {
    public static class LocalizationHelper {
    }
}
