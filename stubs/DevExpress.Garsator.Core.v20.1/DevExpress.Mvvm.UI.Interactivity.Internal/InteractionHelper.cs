// Stand-in for the control suite's behavior design-mode helper (absent framework).
using System.Windows;
namespace DevExpress.Mvvm.UI.Interactivity.Internal {
    public static class InteractionHelper {
        public static void SetBehaviorInDesignMode(DependencyObject d, InteractionBehaviorInDesignMode value) { }
    }
}
