/*
 * A search box for an accordion that moves focus to the accordion's selected item on Down or Tab
 * pressed with no modifiers, unless its popup editor is open.
 */
using System.Windows.Input;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;

namespace DevExpress.Garsator.Accordion {
    public class AccordionSearchControl : SearchControl {
        AccordionView View { get { return AccordionView.GetCurrentView(this); } }
        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            base.OnPreviewKeyDown(e);
            // Does nothing outside an accordion view.
            if(View == null || !ModifierKeysHelper.NoModifiers(ModifierKeysHelper.GetKeyboardModifiers(e))) return;
            PopupBaseEdit editor = GetEditorControl() as PopupBaseEdit;
            if(e.Key == Key.Down || e.Key == Key.Tab)
                if(editor == null || !editor.IsPopupOpen){
                    View.Accordion.SetFocusOnSelectedItem();
                    e.Handled = true;
                }
        }
    }
}
