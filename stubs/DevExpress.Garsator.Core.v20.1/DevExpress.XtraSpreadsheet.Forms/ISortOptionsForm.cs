// Stand-in for the control suite's sort options form contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public interface ISortOptionsForm {
        void Show();
        void Update(PivotTableMoreSortOptionsViewModel viewModel);
    }
}
