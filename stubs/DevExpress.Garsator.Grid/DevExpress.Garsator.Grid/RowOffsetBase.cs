// Stand-in for the control suite's row offset base (absent framework).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class RowOffsetBase : Control {
		protected DataViewBase View { get; }
		protected RowData RowData { get; }
		protected double Offset { get; set; }
		protected int NextRowLevel { get; }
		protected GeometryGroup Group { get; }
		protected virtual void ChangeWidth() { }
		protected virtual void OnNextRowLevelChanged() { }
		protected Size BaseMeasureOverride(Size constraint) { return default; }
		protected virtual void UpdateContent(double height) { }
		protected virtual void DrawLinesCore(double height) { }
		protected void DrawLines(double height) { }
		protected virtual void UpdateOffsetPathHeight(double height) { }
	}
}
