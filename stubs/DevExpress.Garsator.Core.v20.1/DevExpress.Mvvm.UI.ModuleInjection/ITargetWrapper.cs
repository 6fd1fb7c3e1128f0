// Stand-in for the module-injection target wrapper contract (absent framework).
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public interface ITargetWrapper<T> {
        T Target { get; set; }
    }
}
