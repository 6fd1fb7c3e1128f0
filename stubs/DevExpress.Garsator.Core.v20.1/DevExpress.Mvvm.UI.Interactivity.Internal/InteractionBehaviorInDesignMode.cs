// Stand-in for the control suite's behavior design-mode option (absent framework).
namespace DevExpress.Mvvm.UI.Interactivity.Internal {
    public enum InteractionBehaviorInDesignMode {
        AsWellAsNotInDesignMode
    }
}
