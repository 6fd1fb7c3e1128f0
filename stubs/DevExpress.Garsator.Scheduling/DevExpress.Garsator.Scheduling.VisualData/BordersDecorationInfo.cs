// Stand-in for the scheduler's cell borders decoration info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class BordersDecorationInfo {
		public bool HasComplexDrawing { get; }
		public int GetColorIndex(int row, int column, bool isVertical) { return default; }
		public ResourceItem GetAssociatedResource(int colorIndex) { return default; }
	}
}
