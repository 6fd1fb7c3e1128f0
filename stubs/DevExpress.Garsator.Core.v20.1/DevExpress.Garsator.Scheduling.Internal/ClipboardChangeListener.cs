// Stand-in for the scheduler's clipboard change listener (absent framework).
using System;
namespace DevExpress.Garsator.Scheduling.Internal {
	public class ClipboardChangeListener {
		public ClipboardChangeListener(object source) { }
		public event EventHandler OnClipboardChanged;
		public void FreeResources() { }
	}
}
