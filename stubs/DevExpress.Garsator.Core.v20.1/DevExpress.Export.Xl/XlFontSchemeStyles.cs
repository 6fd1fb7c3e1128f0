// Stand-in for the control suite's theme font scheme kind (absent framework).
namespace DevExpress.Export.Xl {
    public enum XlFontSchemeStyles {
        None,
        Minor
    }
}
