// Stand-in for the scheduler's resource item collection, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ResourceItemCollection {
	}
}
