// Stand-in for the control suite's themed border (absent framework), built on WPF's Border.
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class ThemedBorder : Border {
    }
}
