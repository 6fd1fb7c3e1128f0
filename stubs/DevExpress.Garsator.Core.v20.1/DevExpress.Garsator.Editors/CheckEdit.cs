// Stand-in for the control suite's check editor (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public partial class CheckEdit : CheckBox {
    }
}
