// Stand-in for the control suite's image resource size (absent framework).
namespace DevExpress.Utils.Design {
    public enum ImageSize {
        Size16x16
    }
}
