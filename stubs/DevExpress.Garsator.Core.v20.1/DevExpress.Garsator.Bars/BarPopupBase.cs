// Stand-in for the control suite's bar popup base (absent framework).
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace DevExpress.Garsator.Bars {
	public class BarPopupBase : Popup, IPopupControl {
		public event CancelEventHandler Opening;
	}
}
