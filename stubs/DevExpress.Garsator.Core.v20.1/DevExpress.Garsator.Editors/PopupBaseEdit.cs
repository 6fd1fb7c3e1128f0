// Stand-in for the control suite's popup editor base (absent framework).
namespace DevExpress.Garsator.Editors {
    public class PopupBaseEdit : ButtonEdit {
        protected virtual void RaisePopupClosed(PopupCloseMode mode, object value) {
        }
        protected virtual void ClosePopupOnClick() {
        }
        public bool IsPopupOpen { get; set; }
        public double PopupMaxHeight { get; set; }
        public void ShowPopup() {
        }
        public void ClosePopup() {
        }
    }
}
