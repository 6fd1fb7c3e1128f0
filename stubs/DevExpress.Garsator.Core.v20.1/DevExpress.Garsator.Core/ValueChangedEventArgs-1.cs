// Stand-in for the control suite's value changed event arguments (absent framework).
using System;

namespace DevExpress.Garsator.Core {
	public class ValueChangedEventArgs<T> : EventArgs {
		public T OldValue { get; }
		public T NewValue { get; }
	}
}
