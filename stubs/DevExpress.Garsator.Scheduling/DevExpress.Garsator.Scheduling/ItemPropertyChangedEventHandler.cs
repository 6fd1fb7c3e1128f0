// Stand-in for the scheduler's ItemPropertyChanged event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void ItemPropertyChangedEventHandler(object sender, ItemPropertyChangedEventArgs e);
}
