// Stand-in for the control suite's hyperlink editor (absent framework).
using System;
namespace DevExpress.Garsator.Editors {
	public class HyperlinkEdit : BaseEdit {
		public event EventHandler<HyperlinkEditRequestNavigationEventArgs> RequestNavigation;
	}
}
