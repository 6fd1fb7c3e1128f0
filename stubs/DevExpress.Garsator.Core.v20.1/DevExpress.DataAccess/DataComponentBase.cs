// Stand-in for the control suite's data component base (absent framework).
namespace DevExpress.DataAccess {
    public class DataComponentBase {
        public string Name { get; set; }
    }
}
