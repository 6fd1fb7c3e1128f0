// Stand-in for the control suite's native SIZE structure (absent framework).
namespace DevExpress.Dialogs.Core.Base.Structures {
    public struct SIZE {
        public int cx;
        public int cy;
        public SIZE(int cx, int cy) {
            this.cx = cx;
            this.cy = cy;
        }
    }
}
