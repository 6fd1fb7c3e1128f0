// Stand-in for the control suite's tree list data provider (absent framework).
namespace DevExpress.Garsator.Grid.TreeList {
	public class TreeListDataProvider : DevExpress.Garsator.Grid.Native.DataProviderBase {
		public TreeListDataController Controller { get; }
	}
}
