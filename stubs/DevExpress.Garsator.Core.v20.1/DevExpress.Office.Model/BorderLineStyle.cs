// Stand-in for the office engine's border line style (absent framework).
namespace DevExpress.Office.Model {
    public enum BorderLineStyle {
        None,
        Nil
    }
}
