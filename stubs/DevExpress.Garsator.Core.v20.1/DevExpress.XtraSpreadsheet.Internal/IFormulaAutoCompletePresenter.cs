// Stand-in for the control suite's formula auto-complete presenter contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface IFormulaAutoCompletePresenter {
    }
}
