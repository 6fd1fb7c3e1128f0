// Stand-in for the control suite's portable message box icon (absent framework).
namespace DevExpress.Portable {
    public enum PortableMessageBoxIcon {
    }
}
