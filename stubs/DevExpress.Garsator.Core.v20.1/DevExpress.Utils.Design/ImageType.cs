// Stand-in for the control suite's image resource type (absent framework).
namespace DevExpress.Utils.Design {
    public enum ImageType {
        Image,
        Svg,
        Colored
    }
}
