// Stand-in for the scheduler's panel item data contract, which the part's sources lack (absent framework).
using System;
using System.Collections;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemData {
		object Data { get; }
		int SourceIndex { get; set; }
		event EventHandler<ValueChangedEventArgs<object>> DataChanged;
		void SetDataBinder(ItemDataBinder binder);
		void Invalidate(IList itemsSource);
		void SourceChanged();
		void Clear();
	}
}
