// Stand-in for the scheduler's GiveAppointmentDragFeedback event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void GiveAppointmentDragFeedbackEventHandler(object sender, GiveAppointmentDragFeedbackEventArgs e);
}
