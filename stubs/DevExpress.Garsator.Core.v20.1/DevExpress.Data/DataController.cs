// Stand-in for the control suite's data controller (absent framework).
namespace DevExpress.Data {
	public class DataController {
		public object Selection { get; }
		public object GetRowByListSourceIndex(int listSourceIndex) { return default; }
	}
}
