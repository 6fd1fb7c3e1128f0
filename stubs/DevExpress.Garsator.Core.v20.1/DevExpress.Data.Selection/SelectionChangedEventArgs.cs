// Stand-in for the control suite's selection change arguments (absent framework).
using System;
namespace DevExpress.Data.Selection {
	public class SelectionChangedEventArgs : EventArgs {
	}
}
