// Stand-in for the scheduler's clipboard change listener (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class ClipboardChangeListener {
		public ClipboardChangeListener(object source) { }
	}
}
