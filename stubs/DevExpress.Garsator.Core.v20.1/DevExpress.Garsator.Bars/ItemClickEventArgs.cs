// Stand-in for the control suite's bar item click event data (absent framework).
namespace DevExpress.Garsator.Bars {
    public class ItemClickEventArgs : System.Windows.RoutedEventArgs {
        public BarItem Item { get; set; }
    }
}
