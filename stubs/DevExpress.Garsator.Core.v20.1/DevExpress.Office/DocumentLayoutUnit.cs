// Stand-in for the control suite's document layout unit (absent framework).
namespace DevExpress.Office {
    public enum DocumentLayoutUnit {
        Pixel
    }
}
