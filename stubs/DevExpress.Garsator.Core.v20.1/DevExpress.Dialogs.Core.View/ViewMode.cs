// Stand-in for the control suite's shell items view mode (absent framework).
namespace DevExpress.Dialogs.Core.View {
    public enum ViewMode {
        ExtraLargeIcons
    }
}
