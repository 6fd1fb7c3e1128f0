// Stand-in for the scheduler's resized side, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizedSide {
		AtStartTime
	}
}
