// Stand-in for the control suite's list box editor item (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class ListBoxEditItem : ListBoxItem {
        public ListBoxEdit Owner { get; }
    }
}
