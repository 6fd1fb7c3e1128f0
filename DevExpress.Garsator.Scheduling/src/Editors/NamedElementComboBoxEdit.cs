/*
 * Combo box base that shows each item's Caption, uses its Id as the value, and disallows typed
 * text.
 */
namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Garsator.Editors;

    public abstract class NamedElementComboBoxEdit : ComboBoxEdit {
        protected NamedElementComboBoxEdit() {
            this.DisplayMember = "Caption";
            this.ValueMember = "Id";
            this.IsTextEditable = false;
        }
    }
}
