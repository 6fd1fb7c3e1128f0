// Stand-in for the control suite's document measurement unit (absent framework).
namespace DevExpress.Office {
    public enum DocumentUnit {
    }
}
