// Stand-in for the control suite's weak event handler (absent framework).
using System;

namespace DevExpress.Data.Utils {
	public class WeakEventHandler<TOwner, TEventArgs, THandler> {
		public WeakEventHandler(TOwner owner, Action<TOwner, object, TEventArgs> onEventAction, Action<WeakEventHandler<TOwner, TEventArgs, THandler>, object> onDetachAction, Func<WeakEventHandler<TOwner, TEventArgs, THandler>, THandler> createHandlerFunction) { }
		public THandler Handler { get; }
		public void OnEvent(object source, TEventArgs eventArgs) { }
	}
}
