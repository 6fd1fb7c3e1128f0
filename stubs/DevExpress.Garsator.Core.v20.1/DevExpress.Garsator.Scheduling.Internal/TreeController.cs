// Stand-in for the scheduler's interval tree controller (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class TreeController<T> {
		public List<T> GetItems(DateTimeRange interval, bool includeStart, bool includeEnd, Func<T, bool> skip, bool onlyResourceItems) { return default(List<T>); }
	}
}
