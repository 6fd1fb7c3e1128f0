// Stand-in for the scheduler's data refresh kinds (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling {
	[Flags]
	public enum RefreshDataKind {
		Appointments = 1,
		TimeRegions = 2,
		Labels = 4,
		Statuses = 8,
		Resources = 16,
		All = 31
	}
}
