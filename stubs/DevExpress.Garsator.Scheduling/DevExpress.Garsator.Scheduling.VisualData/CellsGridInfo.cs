// Stand-in for the scheduler's cells grid info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellsGridInfo {
		public int Rows { get; }
		public int Columns { get; }
		public double GetRowOffset(double row) { return default; }
		public double GetColumnOffset(double column) { return default; }
		public bool IsPositionValid(CellPositionInfo position) { return default; }
	}
}
