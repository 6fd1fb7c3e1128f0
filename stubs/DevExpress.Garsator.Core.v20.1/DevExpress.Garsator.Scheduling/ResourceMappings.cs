// Stand-in for the scheduler's resource mappings, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ResourceMappings {
	}
}
