// Stand-in for the control suite's portable scroll event data (absent framework).
namespace DevExpress.Portable {
    public class PortableScrollEventArgs : System.EventArgs {
        public int NewValue { get; set; }
        public int OldValue { get; set; }
        public PortableScrollEventType Type { get; set; }
    }
}
