// Stand-in for the module-injection selector strategy (absent framework).
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public class SelectorStrategy<TTarget, TWrapper> where TWrapper : ISelectorWrapper<TTarget> {
    }
}
