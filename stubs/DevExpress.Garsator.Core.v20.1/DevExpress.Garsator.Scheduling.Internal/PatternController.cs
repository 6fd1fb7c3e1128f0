// Stand-in for the scheduler's recurrence pattern controller (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class PatternController<T> {
		public PatternController(Func<T, int, DateTime, T> createOccurrence, Action<T> disposeOccurrence) { }
		public void Add(object recurrenceInfoId, T pattern) { }
		public void Remove(object recurrenceInfoId, bool dispose) { }
		public T GetPattern(object recurrenceInfoId) { return default(T); }
		public T GetItem(object recurrenceInfoId, int recurrenceIndex) { return default(T); }
		public IEnumerable<T> GetItems(object recurrenceInfoId, DateTimeRange interval) { return default(IEnumerable<T>); }
		public IEnumerable<T> GetExceptions(object recurrenceInfoId) { return default(IEnumerable<T>); }
	}
}
