// Stand-in for the scheduler's time region content presenter, which the part's sources lack (absent framework).
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeRegionContentPresenter : ContentPresenter {
		public TimeRegionViewModel TimeRegion { get; }
		public bool ChooseAndApplyTemplate(DataTemplate template, DataTemplateSelector templateSelector) { return default; }
	}
}
