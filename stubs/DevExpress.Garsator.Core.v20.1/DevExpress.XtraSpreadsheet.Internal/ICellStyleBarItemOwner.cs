// Stand-in for the control suite's cell style bar item owner contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface ICellStyleBarItemOwner {
        bool IsDesignMode { get; }
        void BeginUpdate();
        void EndUpdate();
        void AddItem(DevExpress.XtraSpreadsheet.Model.CellStyleBase item);
        void ClearItems();
    }
}
