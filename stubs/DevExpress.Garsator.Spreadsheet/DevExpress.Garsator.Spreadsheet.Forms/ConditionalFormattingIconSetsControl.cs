// Stand-in for the control suite's conditional formatting icon sets control of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class ConditionalFormattingIconSetsControl : System.Windows.Controls.UserControl {
        internal DevExpress.Garsator.Editors.ComboBoxEdit edtFormatStyle;
        internal DevExpress.Garsator.Editors.ComboBoxEdit edtIconSetRules;
        internal System.Windows.Controls.ColumnDefinition editorColumn;
    }
}
