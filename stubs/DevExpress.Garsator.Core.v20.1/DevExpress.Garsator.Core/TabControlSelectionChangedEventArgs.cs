// Stand-in for the control suite's tab selection change event data (absent framework).
namespace DevExpress.Garsator.Core {
    public class TabControlSelectionChangedEventArgs : System.Windows.RoutedEventArgs {
        public int NewSelectedIndex { get; set; }
    }
}
