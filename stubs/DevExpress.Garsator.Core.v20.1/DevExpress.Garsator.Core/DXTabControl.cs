// Stand-in for the control suite's tab control (absent framework).
namespace DevExpress.Garsator.Core {
    public class DXTabControl : System.Windows.Controls.ItemsControl {
        public event TabControlSelectionChangedEventHandler SelectionChanged;
        public int SelectedIndex { get; set; }
    }
}
