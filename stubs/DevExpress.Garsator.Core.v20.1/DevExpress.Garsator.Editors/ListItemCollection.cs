// Stand-in for the control suite's editor item collection (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ListItemCollection : System.Collections.ObjectModel.ObservableCollection<object> {
        public void BeginUpdate() {
        }
        public void EndUpdate() {
        }
    }
}
