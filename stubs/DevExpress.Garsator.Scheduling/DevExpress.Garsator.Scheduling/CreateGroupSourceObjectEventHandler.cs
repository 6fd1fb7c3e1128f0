// Stand-in for the scheduler's create-group-source-object event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CreateGroupSourceObjectEventHandler(object sender, CreateGroupSourceObjectEventArgs e);
}
