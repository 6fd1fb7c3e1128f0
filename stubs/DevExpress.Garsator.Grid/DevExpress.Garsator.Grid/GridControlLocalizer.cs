// Stand-in for the control suite's grid string localizer (absent framework).
namespace DevExpress.Garsator.Grid {
	public class GridControlLocalizer {
		public static string GetString(GridControlStringId id) { return default; }
	}
}
