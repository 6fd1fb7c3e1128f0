// Stand-in for the scheduler's appointment difference flags (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Internal {
	[Flags]
	public enum AppointmentsDifferences {
		Empty = 0,
		Resources = 1,
		Time = 2,
		Core = 4
	}
}
