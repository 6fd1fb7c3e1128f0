// Stand-in for the control suite's list box editor (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class ListBoxEdit : ListBox {
        public event RoutedEventHandler SelectedIndexChanged;
    }
}
