// Stand-in for the control suite's weak property-changed event manager (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core.Native {
	public class PropertyChangedWeakEventManager : WeakEventManager {
		public static void AddListener(object source, IWeakEventListener listener) { }
		public static void RemoveListener(object source, IWeakEventListener listener) { }
		protected override void StartListening(object source) { }
		protected override void StopListening(object source) { }
	}
}
