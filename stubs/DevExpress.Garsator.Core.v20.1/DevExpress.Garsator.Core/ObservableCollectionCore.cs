// Stand-in for the control suite's observable collection (absent framework).
namespace DevExpress.Garsator.Core {
	public class ObservableCollectionCore<T> : System.Collections.ObjectModel.ObservableCollection<T> {
	}
}
