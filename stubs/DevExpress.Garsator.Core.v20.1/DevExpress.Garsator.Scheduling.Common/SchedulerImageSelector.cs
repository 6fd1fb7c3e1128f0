// Stand-in for the scheduler's image selector (absent framework).
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Common {
	public static class SchedulerImageSelector {
		public static ImageSource GetImageSource(SchedulerImageExtension.SchedulerImageType imageType) { return default; }
	}
}
