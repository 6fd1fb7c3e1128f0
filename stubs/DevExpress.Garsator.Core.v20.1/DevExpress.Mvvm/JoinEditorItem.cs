// Stand-in for the control suite's join editor item (absent framework).
namespace DevExpress.Mvvm {
    public class JoinEditorItem {
        public object IsDeletable { get; set; }
        public object LeftColumn { get; set; }
        public object LeftTable { get; set; }
        public object OperatorType { get; set; }
        public object RightColumn { get; set; }
        public object RightTable { get; set; }
        public object Tables { get; set; }
        public static object Create(object arg0) { return default; }
    }
}
