// Stand-in for the control suite's editor with a popup (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class PopupBaseEdit : ButtonEdit {
        public bool IsPopupOpen { get; set; }
		public static readonly DependencyProperty PopupContentTemplateProperty = DependencyProperty.Register("PopupContentTemplate", typeof(ControlTemplate), typeof(PopupBaseEdit), new PropertyMetadata(null));
		public void ClosePopup() { }
        protected virtual void RaisePopupClosed(PopupCloseMode mode, object value) {
        }
        protected virtual void ClosePopupOnClick() {
        }
        public double PopupMaxHeight { get; set; }
        /// <summary>
        /// Does nothing here, unlike the library, which opens the popup.
        /// </summary>
        public void ShowPopup() {
        }
    }
}
