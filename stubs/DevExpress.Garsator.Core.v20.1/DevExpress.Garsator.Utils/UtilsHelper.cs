// Stand-in for the control suite's utilities namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Garsator.Utils {
    public static class UtilsHelper {
    }
}
