// Stand-in for the scheduler's cell position info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellPositionInfo {
		public CellPositionInfo(double row, double lastRow, double column, double lastColumn, CellPositionFillMode fillMode) { }
		public double Row { get; }
		public double LastRow { get; }
		public double Column { get; }
		public double LastColumn { get; }
		public CellPositionFillMode FillMode { get; }
		public bool OneRow { get { return default; } }
		public bool OneColumn { get { return default; } }
	}
}
