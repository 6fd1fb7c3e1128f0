// Stand-in for the scheduler's expando dictionary object, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ExpandoDictionaryObject {
	}
}
