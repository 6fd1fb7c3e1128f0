// Stand-in for the portable layer's padding value (absent framework).
namespace DevExpress.Portable {
    public struct PortablePadding {
        public PortablePadding(int left, int top, int right, int bottom) {
        }
        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}
