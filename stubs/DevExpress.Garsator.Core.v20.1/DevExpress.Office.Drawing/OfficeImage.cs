// Stand-in for the control suite's office image (absent framework).
namespace DevExpress.Office.Drawing {
    public class OfficeImage {
        public System.Drawing.Image NativeImage { get; set; }
    }
}
