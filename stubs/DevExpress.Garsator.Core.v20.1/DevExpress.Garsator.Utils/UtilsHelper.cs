// Stand-in for a type of the control suite's utilities namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Garsator.Utils {
    public static class UtilsHelper {
    }
}
