// Stand-in for the control suite's visible rows enumerator (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid.Native {
	public class GridRowsEnumerator {
		public bool MoveNext() { return default; }
		public FrameworkElement CurrentRow { get; }
	}
}
