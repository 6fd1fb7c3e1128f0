// Stand-in for the scheduler's resized appointment side (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ResizedSide {
		AtStartTime
	}
}
