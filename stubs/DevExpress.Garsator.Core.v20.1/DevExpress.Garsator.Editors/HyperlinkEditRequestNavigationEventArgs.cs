// Stand-in for the control suite's hyperlink navigation request arguments (absent framework).
using System;
namespace DevExpress.Garsator.Editors {
	public class HyperlinkEditRequestNavigationEventArgs : EventArgs {
	}
}
