// Stand-in for the control suite's flyout placement (absent framework).
namespace DevExpress.Garsator.Editors.Flyout {
    public enum FlyoutPlacement {
        Right, Top
    }
}
