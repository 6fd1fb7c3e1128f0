// Stand-in for the control suite's read-only observable collection (absent framework).
using System.Collections.ObjectModel;

namespace DevExpress.Mvvm.Native {
	public class DXReadOnlyObservableCollection<T> : ReadOnlyObservableCollection<T> {
		public DXReadOnlyObservableCollection(ObservableCollection<T> list) : base(list) { }
	}
}
