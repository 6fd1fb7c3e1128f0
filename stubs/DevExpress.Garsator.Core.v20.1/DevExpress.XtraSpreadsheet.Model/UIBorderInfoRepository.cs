// Stand-in for the control suite's border line style catalogue (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class UIBorderInfoRepository {
        public System.Collections.Generic.List<UIBorderInfoItem> Items { get; set; }
    }
}
