// Stand-in for the control suite's table meta info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class TableMetaInfo {
        public bool IsEmpty { get; set; }
        public object Pos { get; set; }
        public object Size { get; set; }
    }
}
