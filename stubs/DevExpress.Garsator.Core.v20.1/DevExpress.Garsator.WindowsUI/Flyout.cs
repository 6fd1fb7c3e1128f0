// Stand-in for the control suite's flyout content (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.WindowsUI {
    public class Flyout : ContentControl {
        public bool ShowIndicator { get; set; }
    }
}
