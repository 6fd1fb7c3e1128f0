// Stand-in for the control suite's row handle (absent framework).
namespace DevExpress.Garsator.Data {
	public class RowHandle {
		public RowHandle(int value) { }
		public int Value { get; }
	}
}
