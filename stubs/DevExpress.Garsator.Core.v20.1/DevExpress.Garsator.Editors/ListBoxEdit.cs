// Stand-in for the control suite's list box editor (absent framework).
using System.Collections;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class ListBoxEdit : ListBox {
        public bool AllowItemHighlighting { get; set; }
        public event RoutedEventHandler SelectedIndexChanged;
    }
}
