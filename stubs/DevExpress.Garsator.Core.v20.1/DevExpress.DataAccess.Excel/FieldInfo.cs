// Stand-in for the control suite's field info (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class FieldInfo {
        public string Name { get; set; }
        public bool Selected { get; set; }
        public System.Type Type { get; set; }
    }
}
