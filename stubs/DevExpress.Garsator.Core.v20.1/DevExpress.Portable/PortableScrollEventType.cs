// Stand-in for the control suite's portable scroll event type (absent framework).
namespace DevExpress.Portable {
    public enum PortableScrollEventType {
        EndScroll
    }
}
