// Stand-in for the control suite's formula bar contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface IFormulaBarControl {
        ICellInplaceEditor InplaceEditor { get; }
    }
}
