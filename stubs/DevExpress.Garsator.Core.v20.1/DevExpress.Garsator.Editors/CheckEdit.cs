// Stand-in for the control suite's check editor (absent framework), built on WPF's CheckBox.
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors
{
    public partial class CheckEdit : CheckBox
    {
    }
}
