// Stand-in for a type of the MVVM helpers' module injection namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public static class ModuleManager {
    }
}
