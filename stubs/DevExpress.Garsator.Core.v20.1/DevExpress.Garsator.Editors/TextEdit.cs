// Stand-in for the control suite's text editor (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class TextEdit : TextBox {
        public object EditValue { get; set; }
    }
}
