// Stand-in for the control suite's print preview string identifiers (absent framework).
namespace DevExpress.XtraPrinting.Localization {
    public enum PreviewStringId {
        SelectedNodeIsNotTableOrView
    }
}
