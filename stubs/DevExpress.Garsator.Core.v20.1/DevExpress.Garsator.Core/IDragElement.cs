// Stand-in for the control suite's drag element contract (absent framework).
namespace DevExpress.Garsator.Core {
	public interface IDragElement {
	}
}
