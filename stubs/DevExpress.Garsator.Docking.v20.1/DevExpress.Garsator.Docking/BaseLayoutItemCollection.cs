// Stand-in for the control suite's docking layout item collection (absent framework).
namespace DevExpress.Garsator.Docking {
    public class BaseLayoutItemCollection : System.Collections.ObjectModel.ObservableCollection<BaseLayoutItem> {
        public BaseLayoutItem this[string name] { get { return default; } }
    }
}
