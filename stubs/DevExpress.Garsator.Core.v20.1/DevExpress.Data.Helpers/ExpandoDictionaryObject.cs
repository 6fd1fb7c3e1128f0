// Stand-in for the control suite's expando dictionary object (absent framework).
namespace DevExpress.Data.Helpers {
	public class ExpandoDictionaryObject {
	}
}
