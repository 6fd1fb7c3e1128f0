// Stand-in for the control suite's formula identifier rules (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public static class ParserIdentifiers {
        public static bool IsValidIdentifier(string value) { return default; }
    }
}
