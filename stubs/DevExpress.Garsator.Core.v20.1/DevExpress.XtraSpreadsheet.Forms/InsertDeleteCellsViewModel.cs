// Stand-in for the control suite's insert delete cells dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class InsertDeleteCellsViewModel {
        public bool IsInsertOperation { get; set; }
    }
}
