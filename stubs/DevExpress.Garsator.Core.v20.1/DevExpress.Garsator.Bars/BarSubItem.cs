// Stand-in for the control suite's bar sub-menu item (absent framework).
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.Bars {
    [ContentProperty("Items")]
    public class BarSubItem : BarItem {
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
        public System.Collections.ObjectModel.ObservableCollection<object> ItemLinks { get; set; }
        public System.Windows.Input.ICommand Command { get; set; }
    }
}
