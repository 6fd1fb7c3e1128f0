// Stand-in for the control suite's expanded group keeper (absent framework).
namespace DevExpress.Data.Helpers {
	public class ExpandedGroupKeeper {
	}
}
