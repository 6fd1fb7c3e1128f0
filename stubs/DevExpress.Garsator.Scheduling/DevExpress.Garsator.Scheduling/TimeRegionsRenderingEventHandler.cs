// Stand-in for the scheduler's TimeRegionsRendering event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void TimeRegionsRenderingEventHandler(object sender, TimeRegionsRenderingEventArgs e);
}
