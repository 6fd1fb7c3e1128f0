// Stand-in for the control suite's office rectangle print brick (absent framework).
namespace DevExpress.Office.Printing {
    public class OfficeRectBrick {
    }
}
