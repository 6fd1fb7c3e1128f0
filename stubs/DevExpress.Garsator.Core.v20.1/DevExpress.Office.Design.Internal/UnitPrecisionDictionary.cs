// Stand-in for the office engine's unit precision table (absent framework).
namespace DevExpress.Office.Design.Internal {
    public class UnitPrecisionDictionary {
        public static UnitPrecisionDictionary DefaultPrecisions { get; }
    }
}
