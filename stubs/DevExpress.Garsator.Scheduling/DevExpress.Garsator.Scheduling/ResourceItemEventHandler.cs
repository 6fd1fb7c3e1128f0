// Stand-in for the scheduler's resource item event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void ResourceItemEventHandler(object sender, ResourceItemEventArgs e);
}
