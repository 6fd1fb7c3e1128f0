/*
 * Fills a pivot table style popup gallery with separate captioned groups: a Custom group, added
 * only when it has items, followed by Light, Medium and Dark groups. Unlike
 * TableStylePopupGalleryGroups, each of the three preset groups passes 28 as its count, so each
 * lists items numbered 1 to 28. The Light group also starts with a None entry.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.UI
{
    public class PivotTableStylePopupGalleryGroups : PivotTableStyleGalleryGroupsCommon
    {
        protected override void PopulateGroups(System.Collections.Generic.IList<string> customStyleNames)
        {
            TableStyleGalleryGroupInfo infoCustom = CreateGroupInfo(XtraSpreadsheetStringId.TableStyleGalleryCategoryCustom);
            PopulateCustomGalleryItems(customStyleNames, infoCustom);
            AddGalleryItemGroup(infoCustom);
            PopulateGalleryItems(XtraSpreadsheetStringId.TableStyleGalleryCategoryLight, lightPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleLight, 28);
            PopulateGalleryItems(XtraSpreadsheetStringId.TableStyleGalleryCategoryMedium, mediumPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleMedium, 28);
            PopulateGalleryItems(XtraSpreadsheetStringId.TableStyleGalleryCategoryDark, darkPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleDark, 28);
        }
    }
}
