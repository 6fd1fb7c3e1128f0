// Stand-in for the control suite's excel options customization service contract (absent framework).
namespace DevExpress.DataAccess.Excel {
    public interface IExcelOptionsCustomizationService {
        void Customize(object arg0);
    }
}
