// Stand-in for the control suite's cell style (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    /// <summary>
    /// Keeps a cell style's name, index, built-in flag, apply flags and formatting details as plain
    /// settable properties.
    /// </summary>
    public abstract class CellStyleBase {
        public DocumentModel DocumentModel { get; set; }
        public string Name { get; set; }
        public int StyleIndex { get; set; }
        public bool IsBuiltIn { get; set; }
        public bool ApplyFill { get; set; }
        public bool ApplyFont { get; set; }
        public bool ApplyAlignment { get; set; }
        public IActualFillInfo ActualFill { get; set; }
        public IActualFontInfo ActualFont { get; set; }
        public IRunFontInfo Font { get; set; }
        public ICellAlignmentInfo Alignment { get; set; }
    }
}
