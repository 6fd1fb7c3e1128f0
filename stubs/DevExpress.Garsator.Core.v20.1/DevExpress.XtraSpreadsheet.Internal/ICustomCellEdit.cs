// Stand-in for the control suite's custom cell editor contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface ICustomCellEdit {
        void EnsureActualEditValue();
    }
}
