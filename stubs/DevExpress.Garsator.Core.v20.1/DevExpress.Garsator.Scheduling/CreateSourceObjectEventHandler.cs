// Stand-in for the scheduler's create-source-object event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CreateSourceObjectEventHandler(object sender, CreateSourceObjectEventArgs e);
}
