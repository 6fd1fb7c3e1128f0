// Stand-in for the control suite's data modifier contract (absent framework).
namespace DevExpress.Garsator.Core.DragDrop.Native {
	public interface IDataModifier {
	}
}
