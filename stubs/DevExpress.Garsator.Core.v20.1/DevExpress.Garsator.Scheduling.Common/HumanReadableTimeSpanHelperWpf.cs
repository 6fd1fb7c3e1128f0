// Stand-in for the scheduler's readable time span text helper (absent framework).
using System;
namespace DevExpress.Garsator.Scheduling.Common {
	public static class HumanReadableTimeSpanHelperWpf {
		public static string ToString(TimeSpan timeSpan) { return default; }
	}
}
