// Stand-in for the scheduler's time scale rulers request event data (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class RequestTimeScaleRulersEventArgs : EventArgs {
	}
}
