// Stand-in for the control suite's document importer options (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public class TxtDocumentImporterOptions : TextDocumentImporterOptionsBase {
        public bool AutoDetectDelimiter { get; set; }
        public bool AutoDetectEncoding { get; set; }
        public CsvImportCellIndexStrategy CellIndexOutOfRangeStrategy { get; set; }
        public CellReferenceStyle CellReferenceStyle { get; set; }
        public bool ClearWorksheetBeforeImport { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
        public char Delimiter { get; set; }
        public int MaxRowCountToAutoDetectDelimiter { get; set; }
        public int MaxRowCountToImport { get; set; }
        public NewlineType NewlineType { get; set; }
        public string StartCellToInsert { get; set; }
        public int StartRowToImport { get; set; }
        public char TextQualifier { get; set; }
        public bool TrimBlanks { get; set; }
        public CsvValueTypeDetectMode ValueTypeDetectMode { get; set; }
        public string Worksheet { get; set; }
    }
}
