// Stand-in for the control suite's print layout assigner (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class PrintLayoutAssigner {
	}
}
