// Stand-in for the control suite's printed group row cell info (absent framework).
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintGroupRowCellInfo {
		public bool HasLeftBorder { get; }
		public bool HasRightBorder { get; }
		public bool IsLeftGroupSummaryValueEmpty { get; }
		public bool IsRightGroupSummaryValueEmpty { get; }
		public PrintGroupCellPosition Position { get; }
	}
}
