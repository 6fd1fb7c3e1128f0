// Stand-in for the control suite's process start confirmation control (absent framework), built on WPF's UserControl.
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class ProcessStartConfirmationControl : UserControl {
    }
}
