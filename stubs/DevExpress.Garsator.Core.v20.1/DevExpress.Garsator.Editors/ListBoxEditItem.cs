// Stand-in for the control suite's list box editor item (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class ListBoxEditItem : System.Windows.Controls.ListBoxItem {
        public ListBoxEdit Owner { get; }
    }
}
