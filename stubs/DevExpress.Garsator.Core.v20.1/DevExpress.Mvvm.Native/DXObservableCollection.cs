// Stand-in for the control suite's observable collection (absent framework).
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System;
namespace DevExpress.Mvvm.Native {
	/// <summary>
	/// AddRange is empty here; the library's AddRange appends the items.
	/// </summary>
	public class DXObservableCollection<T> : ObservableCollection<T> {
		public void AddRange(IEnumerable<T> items) { }
		public DXObservableCollection() { }
		public DXObservableCollection(int capacity) { }
		public event EventHandler BeforeClear;
		public void RemoveRange(int index, int count) { }
		public DXObservableCollection(DisplayMode mode) { }
    }
}
