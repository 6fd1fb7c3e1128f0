// Stand-in for the MVVM UI library's namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Mvvm.UI {
    public static class ViewHelper {
    }
}
