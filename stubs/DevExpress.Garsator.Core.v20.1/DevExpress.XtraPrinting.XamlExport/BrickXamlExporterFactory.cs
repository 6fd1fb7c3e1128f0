// Stand-in for the control suite's brick XAML exporter registry (absent framework).
namespace DevExpress.XtraPrinting.XamlExport {
    public static class BrickXamlExporterFactory {
        public static void RegisterExporter(System.Type brickType, System.Type exporterType) {
        }
    }
}
