// Stand-in for the control suite's converting observable collection (absent framework).
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Bars.Native {
	public class ObservableCollectionConverter<TSource, TTarget> : ObservableCollection<TTarget> {
		public IEnumerable Source { get; set; }
		public Func<TSource, TTarget> Selector { get; set; }
		protected virtual void OnReset() { }
		protected virtual void OnRemove(int index, IList items) { }
		protected virtual void OnAdd(int index, IList items) { }
	}
}
