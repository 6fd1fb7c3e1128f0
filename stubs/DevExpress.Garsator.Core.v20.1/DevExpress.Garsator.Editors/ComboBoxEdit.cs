// Stand-in for the control suite's combo box editor (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public partial class ComboBoxEdit : ComboBox {
    }
}
