// Stand-in for the control suite's office scroll bar adapter (absent framework).
namespace DevExpress.Office.Internal {
    public class GarsatorOfficeScrollbar {
        public GarsatorOfficeScrollbar(System.Windows.Controls.Primitives.ScrollBar scrollBar) {
        }
        public System.Windows.Controls.Primitives.ScrollBar ScrollBar { get; set; }
        protected void RaiseScroll(DevExpress.Portable.PortableScrollEventArgs e) {
        }
        protected DevExpress.Portable.PortableScrollEventArgs ConvertEventArgs(System.Windows.Controls.Primitives.ScrollEventArgs e, int oldValue) { return default; }
    }
}
