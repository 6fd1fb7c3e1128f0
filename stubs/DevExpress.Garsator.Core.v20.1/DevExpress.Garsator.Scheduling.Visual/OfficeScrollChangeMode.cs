// Stand-in for the scheduler's office scroll change mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public enum OfficeScrollChangeMode {
		Line,
		Page
	}
}
