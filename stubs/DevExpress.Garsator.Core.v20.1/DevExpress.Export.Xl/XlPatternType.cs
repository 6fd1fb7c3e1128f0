// Stand-in for the control suite's fill pattern type (absent framework).
namespace DevExpress.Export.Xl {
    public enum XlPatternType {
        None,
        Solid
    }
}
