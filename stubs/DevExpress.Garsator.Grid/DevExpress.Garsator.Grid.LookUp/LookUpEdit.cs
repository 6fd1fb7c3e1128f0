// Stand-in for the control suite's grid lookup editor (absent framework).
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Popups;
using DevExpress.Garsator.Editors.Settings;
namespace DevExpress.Garsator.Grid.LookUp {
    public class LookUpEdit : LookUpEditBase {
        /// <summary>
        /// EditBox, Settings and IsPopupOpen stay null or false here and never reflect editor
        /// state.
        /// </summary>
        public EditBox EditBox { get; }
        public BaseEditSettings Settings { get; }
        public bool IsPopupOpen { get; }
        protected ISelectorEditVisualClient VisualClient { get; }
        protected virtual void OnEditBoxTextChanged(object sender, TextChangedEventArgs e) {
        }
        protected virtual void OnDefaultButtonClick(object sender, RoutedEventArgs e) {
        }
        protected virtual void DestroyPopupContent(EditorPopupBase popup) {
        }
        public void ClearError() {
        }
    }
}
