// Stand-in for the module-injection strategy registry (absent framework).
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public class StrategyManager {
        public static StrategyManager Default { get; }
        public void RegisterStrategy<TTarget, TStrategy>() { }
    }
}
