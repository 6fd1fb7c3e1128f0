// Stand-in for the control suite's editor with a popup (absent framework).
namespace DevExpress.Garsator.Editors {
    public class PopupBaseEdit : BaseEdit {
        public bool IsPopupOpen { get; set; }
    }
}
