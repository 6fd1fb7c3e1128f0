// Stand-in for the scheduler's control base that acts as a scroll panel (absent framework).
using System;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class ControlIScrollPanel : Control, IScrollPanel {
		ScrollInfo IScrollPanel.PrivateHScrollInfo { get { return default; } }
		ScrollInfo IScrollPanel.PrivateVScrollInfo { get { return default; } }
		ScrollInfo IScrollPanel.HScrollInfo { get { return default; } }
		ScrollInfo IScrollPanel.VScrollInfo { get { return default; } }
		event EventHandler IScrollPanel.RequireInvalidateScrollViewer { add { } remove { } }
		void IScrollPanel.InvalidateScrollViewer() { }
	}
}
