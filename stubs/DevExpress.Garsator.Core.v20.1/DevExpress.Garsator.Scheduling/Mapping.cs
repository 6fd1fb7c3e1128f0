// Stand-in for the scheduler's mapping, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class Mapping {
	}
}
