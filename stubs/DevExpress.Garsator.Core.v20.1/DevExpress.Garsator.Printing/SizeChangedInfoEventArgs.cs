// Stand-in for the control suite's render size change arguments (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Printing {
	public class SizeChangedInfoEventArgs : EventArgs {
		public SizeChangedInfoEventArgs(SizeChangedInfo sizeInfo) { }
	}
}
