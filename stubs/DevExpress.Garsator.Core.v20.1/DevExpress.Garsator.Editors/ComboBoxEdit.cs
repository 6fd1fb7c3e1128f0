// Stand-in for the control suite's combo box editor (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors {
    public partial class ComboBoxEdit : System.Windows.Controls.ComboBox {
    }
}
