// Stand-in for the report's data binding modes (absent framework).
namespace DevExpress.XtraReports.UI {
    public enum DataBindingMode {
        Expressions,
        ExpressionsAdvanced
    }
}
