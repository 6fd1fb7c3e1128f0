// Stand-in for the tree list view's command set (absent framework).
using System.Windows.Input;

namespace DevExpress.Garsator.Grid {
	public class TreeListViewCommands {
		public ICommand ShowSearchPanel { get; }
	}
}
