// Stand-in for the scheduler's scroll panel contract, which the part's sources lack (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IScrollPanel {
		ScrollInfo PrivateHScrollInfo { get; }
		ScrollInfo PrivateVScrollInfo { get; }
		ScrollInfo HScrollInfo { get; }
		ScrollInfo VScrollInfo { get; }
		event EventHandler RequireInvalidateScrollViewer;
		void InvalidateScrollViewer();
	}
}
