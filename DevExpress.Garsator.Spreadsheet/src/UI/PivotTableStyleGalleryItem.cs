/*
 * A gallery preview control that reuses TableStyleGalleryItem's rendering but supplies a
 * PivotStyleViewInfo built from the document model and StyleName.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.UI
{
    public class PivotTableStyleGalleryItem : TableStyleGalleryItem
    {
        protected override ITableStyleViewInfo CreateViewInfo()
        {
            return new PivotStyleViewInfo(this.Spreadsheet.DocumentModel, StyleName);
        }
    }
}
