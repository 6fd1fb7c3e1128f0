/*
 * Event arguments whose settable Handled flag stays false until a handler sets it.
 */
using System;

namespace DevExpress.Garsator.Diagram {
    public class HandleEventArgs : EventArgs {
        public HandleEventArgs() { }
        public bool Handled { get; set; }
    }
}
