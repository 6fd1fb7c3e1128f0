// Stand-in for the control suite's portable key event data (absent framework).
namespace DevExpress.Portable.Input {
    public class PortableKeyEventArgs : System.EventArgs {
        public bool Handled { get; set; }
    }
}
