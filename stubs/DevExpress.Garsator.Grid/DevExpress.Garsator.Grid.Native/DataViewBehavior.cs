// Stand-in for the control suite's view behavior (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class DataViewBehavior {
		public bool IsNewItemRowVisible { get; }
	}
}
