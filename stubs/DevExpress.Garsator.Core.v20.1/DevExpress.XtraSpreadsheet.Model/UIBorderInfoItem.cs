// Stand-in for the control suite's border line style catalogue item (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class UIBorderInfoItem {
        public DevExpress.Export.Xl.XlBorderLineStyle LineStyle { get; set; }
    }
}
