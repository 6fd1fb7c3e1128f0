/*
 * Wraps two text editors from the markup, exposing each one's value as a string, its caret
 * position and the editor itself.
 */
using DevExpress.Garsator.Editors;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    /// <summary>
    /// Interaction logic for EmailAddressControl.xaml
    /// </summary>
    public partial class EmailAddressControl : UserControl {
        public EmailAddressControl() {
            InitializeComponent();
        }
        public string EmailText {
            // A null edit value reads as an empty string, so callers never get null; any other
            // value goes through ToString.
            get { return this.teEmail.EditValue != null ? this.teEmail.EditValue.ToString() : ""; }
            // Stores the string as given, so assigning null clears the editor and the getter then
            // returns an empty string.
            set { this.teEmail.EditValue = value; }
        }
        public string SubjectText {
            get { return this.teSubject.EditValue != null ? this.teSubject.EditValue.ToString() : ""; }
            set { this.teSubject.EditValue = value; }
        }
        public TextEdit EmailTextEdit { get { return this.teEmail; } }
        public TextEdit SubjectTextEdit { get { return this.teSubject; } }
        public int EmailSelectionStart {
            get { return this.teEmail.SelectionStart; }
            set{ this.teEmail.SelectionStart = value; }
        }
        public int SubjectSelectionStart
        {
            get { return this.teSubject.SelectionStart; }
            set { this.teSubject.SelectionStart = value; }
        }
    }
}
