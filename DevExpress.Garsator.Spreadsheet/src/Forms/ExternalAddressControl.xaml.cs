/*
 * Wraps one button editor from the markup, exposing its value as a string, its caret position and
 * the editor itself.
 */
using DevExpress.Garsator.Editors;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    /// <summary>
    /// Interaction logic for ExternalAddressControl.xaml
    /// </summary>
    public partial class ExternalAddressControl : UserControl {
        public ExternalAddressControl() {
            InitializeComponent();
        }
        public string Text {
            // Returns an empty string when the edit value is null, otherwise the value's ToString
            // result.
            get { return this.btnEditAddress.EditValue != null ? this.btnEditAddress.EditValue.ToString() : ""; }
            set { this.btnEditAddress.EditValue = value; }
        }
        public int TextEditSelectionStart {
            get { return this.btnEditAddress.SelectionStart; }
            set { this.btnEditAddress.SelectionStart = value; }
        }
        public ButtonEdit TextEdit { get { return this.btnEditAddress; } }
    }
}
