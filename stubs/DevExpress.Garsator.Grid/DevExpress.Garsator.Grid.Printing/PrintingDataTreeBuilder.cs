// Stand-in for the control suite's printing data tree builder (absent framework).
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintingDataTreeBuilder : DevExpress.Garsator.Grid.Native.DataTreeBuilder {
		public int GetActualRowLevel(ColumnsRowDataBase rowData) { return default; }
	}
}
