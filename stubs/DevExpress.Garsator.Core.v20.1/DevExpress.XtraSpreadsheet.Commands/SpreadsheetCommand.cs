// Stand-in for the control suite's spreadsheet command (absent framework).
namespace DevExpress.XtraSpreadsheet.Commands {
    public abstract class SpreadsheetCommand {
        public string MenuCaption { get; set; }
        public string Description { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public System.Drawing.Image LargeImage { get; set; }
        public void Execute() {
        }
    }
}
