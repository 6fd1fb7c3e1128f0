// Stand-in for the control suite's dialog window (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public class DXDialogWindow : Window {
    }
}
