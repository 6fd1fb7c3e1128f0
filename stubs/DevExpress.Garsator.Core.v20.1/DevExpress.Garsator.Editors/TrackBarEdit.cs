// Stand-in for the control suite's track bar editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class TrackBarEdit : BaseEdit {
        public event System.Windows.RoutedEventHandler EditorActivated;
        public System.Windows.FrameworkElement EditCore { get; set; }
    }
}
