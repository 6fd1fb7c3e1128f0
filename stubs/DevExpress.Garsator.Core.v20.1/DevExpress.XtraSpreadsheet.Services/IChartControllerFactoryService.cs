// Stand-in for the control suite's chart controller factory service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    public interface IChartControllerFactoryService {
        DevExpress.Charts.Model.IChartControllerFactory Factory { get; }
    }
}
