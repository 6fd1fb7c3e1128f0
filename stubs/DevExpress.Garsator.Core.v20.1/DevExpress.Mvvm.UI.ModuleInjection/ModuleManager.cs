// Stand-in for the MVVM helpers' module injection namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public static class ModuleManager {
    }
}
