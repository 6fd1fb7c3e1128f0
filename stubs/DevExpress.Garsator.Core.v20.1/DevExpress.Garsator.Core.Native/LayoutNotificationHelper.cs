// Stand-in for the control suite's layout notification helper (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class LayoutNotificationHelper {
		public LayoutNotificationHelper(ILayoutNotificationHelperOwner owner) { }
		public void Subscribe() { }
	}
}
