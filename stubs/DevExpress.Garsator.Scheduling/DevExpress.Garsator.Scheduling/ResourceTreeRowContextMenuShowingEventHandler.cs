// Stand-in for the scheduler's resource tree row context menu showing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void ResourceTreeRowContextMenuShowingEventHandler(object sender, ResourceTreeRowContextMenuShowingEventArgs e);
}
