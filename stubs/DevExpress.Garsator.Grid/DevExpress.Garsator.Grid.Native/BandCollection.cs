// Stand-in for the control suite's band collection (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class BandCollection<T> : DevExpress.Garsator.Core.ObservableCollectionCore<T>, IBandsCollection where T : BandBase {
		public BandCollection(BandBase owner) { }
	}
}
