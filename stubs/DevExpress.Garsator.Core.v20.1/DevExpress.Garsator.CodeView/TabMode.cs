// Stand-in for the code view's tab mode (absent framework).
namespace DevExpress.Garsator.CodeView {
    public enum TabMode {
        SmartAndAdjusting,
        Floating
    }
}
