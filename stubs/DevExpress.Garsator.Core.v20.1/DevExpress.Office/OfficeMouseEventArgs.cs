// Stand-in for the office engine's mouse event arguments (absent framework).
using System;
using System.Windows.Forms;
namespace DevExpress.Office {
    public class OfficeMouseEventArgs : EventArgs {
        public OfficeMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta, bool horizontal) {
        }
    }
}
