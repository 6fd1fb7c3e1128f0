// Stand-in for a type of the MVVM UI library's namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Mvvm.UI {
    public static class ViewHelper {
    }
}
