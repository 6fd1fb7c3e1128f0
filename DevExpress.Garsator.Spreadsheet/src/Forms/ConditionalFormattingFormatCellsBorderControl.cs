/*
 * Supplies the border section of the conditional formatting Format Cells form. It fills a list box
 * with seven border line styles, each with a localized caption. Its two buttons pass their clicks
 * to the view model taken from DataContext, so DataContext must be set before either button is
 * used.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.Export.Xl;
using DevExpress.XtraSpreadsheet.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingFormatCellsBorderControl {
        public ConditionalFormattingFormatCellsBorderControl() {
            InitializeComponent();
            // The list box shows each item's Content text and reports that item's Style as its
            // value.
            lbBorders.ItemsSource = CreateBorderItems();
            lbBorders.ValueMember = "Style";
            lbBorders.DisplayMember = "Content";
        }
        List<FormatCellsBorderItem> CreateBorderItems() {
            List<FormatCellsBorderItem> items = new List<FormatCellsBorderItem>();
            // Items appear in the order they are added here, and each caption is looked up through
            // the localizer.
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.None, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleNone)));
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.Hair, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleHair)));
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.Dotted, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDotted)));
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.DashDotDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashDotDot)));
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.DashDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashDot)));
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.Dashed, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashed)));
            items.Add(new FormatCellsBorderItem(XlBorderLineStyle.Thin, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleThin)));
            return items;
        }
        ConditionalFormattingFormatCellsViewModel GetViewModel() {
            // This is a direct cast, so a DataContext of another type throws InvalidCastException,
            // and a null DataContext makes both click handlers fail when they call the view model.
            return (ConditionalFormattingFormatCellsViewModel)DataContext;
        }
        void NoneBordersButtonClick(object sender, RoutedEventArgs e) {
            // The view model holds the border state, and this control only forwards the click to
            // it.
            GetViewModel().SetNoBorders();
        }
        void OutlineBordersButtonClick(object sender, RoutedEventArgs e) {
            GetViewModel().SetOutlineBorders();
        }
    }
}
