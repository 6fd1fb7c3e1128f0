// Stand-in for the scheduler's view model of an appointment being dragged or resized (absent framework).
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class AppointmentDragResizeViewModel {
		public AppointmentItem Appointment { get; }
		public AppointmentItem EditedAppointment { get; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public bool AllDay { get; set; }
		public ResourceItem Resource { get; set; }
		public IEnumerable<ResourceItem> Resources { get; }
		public ResourceItem SourceResource { get; }
		public bool HasConflicts { get; }
		public bool HasSeveralSourceResources { get; }
		public bool IsNewAppointment { get; }
		public bool IsExternalDragDrop { get; set; }
		public bool CopyAppointment { get; set; }
		public bool AllowAppointmentDragBetweenResources { get; }
		public bool ConvertOccurrenceToNormalWhenResourceChanged { get; set; }
		public void InitResources() { }
		public void ChangeResource(ResourceItem resource) { }
		public void ChangeResources(IEnumerable<ResourceItem> resources) { }
		public IEnumerable<ResourceItem> GetSourceResources() { return default; }
		/// <summary>
		/// Computes nothing here, so EditedAppointment stays null, unlike the real view model,
		/// which builds the edited copy.
		/// </summary>
		public void CalculateEditedAppointment() { }
		public bool TryCalculateEditedAppointment() { return default; }
		public void ForceCalculateEditedAppointment() { }
		public void CalculateConflicts(IEnumerable<AppointmentItem> appointments) { }
		public AppointmentItem GetChangedAppointment() { return default; }
	}
}
