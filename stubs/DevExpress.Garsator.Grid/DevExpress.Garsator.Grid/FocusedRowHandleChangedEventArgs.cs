// Stand-in for the control suite's focused row change arguments (absent framework).
using System;
namespace DevExpress.Garsator.Grid {
	public class FocusedRowHandleChangedEventArgs : EventArgs {
	}
}
