// Stand-in for the control suite's cell in-place editor contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface ICellInplaceEditor {
        bool CurrentEditable { get; set; }
    }
}
