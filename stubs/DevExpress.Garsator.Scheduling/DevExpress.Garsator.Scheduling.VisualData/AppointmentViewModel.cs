// Stand-in for the scheduler's appointment view model, which the part's sources lack (absent framework).
using System.Windows;
using DevExpress.Mvvm;

using System.Collections.Generic;
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class AppointmentViewModel {
		public AppointmentItem Appointment { get; }
		public DateTimeRange SelectableInterval { get; }
		public bool IsSelected { get; set; }
		public int FirstCellIndex { get; set; }
		public int LastCellIndex { get; set; }
		public int Column { get; set; }
		public double Row { get; set; }
		public double RowSpan { get; set; }
		public void InitSelectableInterval(DateTimeRange interval) { }
		public AppointmentLabelItem Label { get; }
		public AppointmentStatusItem Status { get; }
		public ResourceItem Resource { get; }
		public bool IsEditing { get; set; }
		public double StatusSize { get; }
		public double StatusOffset { get; }
		public DragDropEffects DragDropEffects { get; }
		public IEnumerable<ResourceItem> Resources { get; }
		public bool HasStartBorder { get; }
		public bool HasEndBorder { get; }
		public DateTimeRange VisibleInterval { get; }
		public bool ShowReminderImage { get; }
		public bool ShowRecurrenceImage { get; }
		public bool ShowChangedRecurrenceImage { get; }
		public AppointmentInplaceEditorViewModel EditorViewModel { get; }
    }
}
