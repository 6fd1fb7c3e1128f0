// Stand-in for the control suite's localized spreadsheet string markup extension (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Localization {
    public class SpreadsheetStringIdExtension : System.Windows.Markup.MarkupExtension {
        public DevExpress.Garsator.Spreadsheet.SpreadsheetControlStringId Key { get; set; }
        public override object ProvideValue(System.IServiceProvider serviceProvider) { return default; }
    }
}
