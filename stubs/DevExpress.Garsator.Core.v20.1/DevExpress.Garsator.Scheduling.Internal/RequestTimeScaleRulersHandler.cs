// Stand-in for the scheduler's time scale rulers request event handler (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public delegate void RequestTimeScaleRulersHandler(object sender, RequestTimeScaleRulersEventArgs e);
}
