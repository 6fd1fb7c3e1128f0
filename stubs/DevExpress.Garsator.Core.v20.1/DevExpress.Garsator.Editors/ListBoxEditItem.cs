// Stand-in for the control suite's list box editor item (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ListBoxEditItem : System.Windows.Controls.ListBoxItem {
    }
}
