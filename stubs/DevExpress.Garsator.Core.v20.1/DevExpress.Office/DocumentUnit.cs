// Stand-in for the office engine's measurement unit (absent framework).
namespace DevExpress.Office {
    public enum DocumentUnit { }
}
