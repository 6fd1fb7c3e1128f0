// Stand-in for the control suite's row detail container (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class RowDetailContainer {
		public object Row { get; }
		public void RemoveFromDetailClones() { }
		public void Detach() { }
	}
}
