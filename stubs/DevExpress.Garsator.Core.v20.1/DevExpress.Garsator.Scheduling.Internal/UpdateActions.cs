// Stand-in for the scheduler's view update actions (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Internal {
	[Flags]
	public enum UpdateActions {
		UpdateIntervals = 1,
		UpdateResources = 2
	}
}
