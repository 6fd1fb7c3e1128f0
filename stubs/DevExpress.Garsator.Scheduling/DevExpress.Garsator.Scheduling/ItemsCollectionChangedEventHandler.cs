// Stand-in for the scheduler's ItemsCollectionChanged event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void ItemsCollectionChangedEventHandler(object sender, ItemsCollectionChangedEventArgs e);
}
