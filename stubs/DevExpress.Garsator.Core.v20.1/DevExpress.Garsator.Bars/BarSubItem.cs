// Stand-in for the control suite's bar sub-menu item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSubItem : BarItem {
        public System.Collections.ObjectModel.ObservableCollection<object> ItemLinks { get; set; }
        public System.Windows.Input.ICommand Command { get; set; }
    }
}
