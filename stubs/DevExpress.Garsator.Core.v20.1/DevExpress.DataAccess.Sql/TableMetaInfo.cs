// Stand-in for the control suite's table meta info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class TableMetaInfo {
        public bool IsEmpty { get; set; }
        public DevExpress.Utils.PointFloat Pos { get; set; }
        public System.Drawing.SizeF Size { get; set; }
    }
}
