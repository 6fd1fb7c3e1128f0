// Stand-in for the printing system's text measurement choice (absent framework).
namespace DevExpress.XtraPrinting {
    public enum TextMeasurementSystem {
        Interactive
    }
}
