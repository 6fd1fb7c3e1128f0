// Stand-in for the control suite's editor text box (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class EditBox : TextBox {
        public object EditValue { get; set; }
    }
}
