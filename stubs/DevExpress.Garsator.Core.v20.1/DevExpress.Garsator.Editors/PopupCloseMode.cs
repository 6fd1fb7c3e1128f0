// Stand-in for the control suite's popup close mode (absent framework).
namespace DevExpress.Garsator.Editors {
    public enum PopupCloseMode {
        Normal
    }
}
