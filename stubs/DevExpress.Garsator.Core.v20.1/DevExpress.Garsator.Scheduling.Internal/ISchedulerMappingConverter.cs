// Stand-in for the scheduler's i scheduler mapping converter, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public interface ISchedulerMappingConverter {
	}
}
