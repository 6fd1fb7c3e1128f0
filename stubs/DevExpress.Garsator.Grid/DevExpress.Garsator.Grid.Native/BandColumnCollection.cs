// Stand-in for the control suite's band column collection (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class BandColumnCollection<T> : DevExpress.Garsator.Core.ObservableCollectionCore<T>, IBandColumnsCollection where T : ColumnBase {
		public BandColumnCollection(BandBase owner) { }
	}
}
