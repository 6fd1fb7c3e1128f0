// Stand-in for the control suite's button (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public partial class SimpleButton : Button {
    }
}
