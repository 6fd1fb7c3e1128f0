// Stand-in for the control suite's observable collection (absent framework).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Mvvm.Native {
	public class DXObservableCollection<T> : ObservableCollection<T> {
		public void AddRange(IEnumerable<T> items) { }
	}
}
