// Stand-in for the office engine's document unit (absent framework).
namespace DevExpress.Office {
    public enum DocumentUnit {
    }
}
