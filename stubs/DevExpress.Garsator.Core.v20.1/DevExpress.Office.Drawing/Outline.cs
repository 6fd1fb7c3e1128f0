// Stand-in for the control suite's drawing outline (absent framework).
namespace DevExpress.Office.Drawing {
    public class Outline {
        public bool IsDefault { get; set; }
    }
}
