// Stand-in for the scheduler's cell container state, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public enum ContainerState {
	}
}
