// Stand-in for the office engine's underline type (absent framework).
namespace DevExpress.Office.Model {
    public enum UnderlineType {
        None,
        Single
    }
}
