// Stand-in for the control suite's row data (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class RowData : ColumnsRowDataBase {
		public DevExpress.Garsator.Grid.Native.DataTreeBuilder VisualDataTreeBuilder { get; }
		public bool IsLastFixedRow { get; }
		public DevExpress.Garsator.Data.RowHandle RowHandle { get; }
		/// <summary>
		/// Always null here; the real property gives the row's data item.
		/// </summary>
		public object Row { get; }
		public int DetailLevel { get; }
		public int Level { get; }
		protected virtual FrameworkElement CreateRowElement() { return default; }
		protected void AssignFrom(int rowHandle) { }
		public FrameworkElement AdditionalElement { get; }
		internal bool FadeSelection() { return default; }
	}
}
