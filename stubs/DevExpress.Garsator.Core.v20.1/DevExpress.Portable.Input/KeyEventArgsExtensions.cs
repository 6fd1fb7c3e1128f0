// Stand-in for the control suite's key event conversion extensions (absent framework).
namespace DevExpress.Portable.Input {
    public static class KeyEventArgsExtensions {
        public static PortableKeyEventArgs ToPortable(this System.Windows.Input.KeyEventArgs e) { return default; }
    }
}
