// Stand-in for the control suite's office rectangle brick XAML exporter (absent framework).
namespace DevExpress.Garsator.Printing {
    public class OfficeRectBrickXamlExporter {
    }
}
