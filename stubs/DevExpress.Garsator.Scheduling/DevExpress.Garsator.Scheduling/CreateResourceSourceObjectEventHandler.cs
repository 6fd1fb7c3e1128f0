// Stand-in for the scheduler's create-resource-source-object event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CreateResourceSourceObjectEventHandler(object sender, CreateResourceSourceObjectEventArgs e);
}
