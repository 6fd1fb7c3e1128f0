// Stand-in for the control suite's old/new value event data (absent framework).
using System;
namespace DevExpress.Garsator.Core {
    public class ValueChangedEventArgs<T> : EventArgs {
        public ValueChangedEventArgs(T oldValue, T newValue) { }
        public T NewValue { get; }
		public T OldValue { get; }
    }
}
