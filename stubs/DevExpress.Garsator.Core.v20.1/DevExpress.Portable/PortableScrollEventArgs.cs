// Stand-in for the control suite's portable scroll event data (absent framework).
namespace DevExpress.Portable {
    public class PortableScrollEventArgs : System.EventArgs {
    }
}
