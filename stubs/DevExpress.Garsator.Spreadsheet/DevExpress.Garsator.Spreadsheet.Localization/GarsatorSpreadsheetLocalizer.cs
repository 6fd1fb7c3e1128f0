// Stand-in for the spreadsheet control localizer of the spreadsheet assembly, which the part's XAML also uses as a markup extension (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Localization {
    public class GarsatorSpreadsheetLocalizer : System.Windows.Markup.MarkupExtension {
        public static string GetString(SpreadsheetControlStringId id) { return default; }
        public SpreadsheetControlStringId StringId { get; set; }
        public override object ProvideValue(System.IServiceProvider serviceProvider) { return default; }
    }
}
