/*
 * Provides the pivot table style groups for a style gallery, using TableStyleGalleryGroupsBase.
 * The abstract class sets the style name prefix and its localized form, and takes custom names
 * from the document's existing non-hidden custom pivot styles. The concrete class puts the custom
 * items followed by the light, medium and dark presets into one TableStyleGalleryGroupInfo and
 * adds it as a single gallery group.
 */
using System.Collections.Generic;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Utils;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Export;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Bars.Native;
using DevExpress.Export.Xl;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.History;
using DevExpress.Office.Utils;
using DevExpress.Garsator.Charts;
using DevExpress.XtraSpreadsheet.Auxiliary;
using DevExpress.XtraSpreadsheet.Services;
using System.Collections;
using DevExpress.XtraSpreadsheet.Services.Implementation;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.Office.Services.Implementation;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public abstract class PivotTableStyleGalleryGroupsCommon : TableStyleGalleryGroupsBase {
		/// <summary>
		/// Number of preset styles passed to PopulateGalleryItems for each category: 28 light, 28
		/// medium and 28 dark.
		/// </summary>
		protected const int lightPresetsCount = 28;
		protected const int mediumPresetsCount = 28;
		protected const int darkPresetsCount = 28;
		protected override XtraSpreadsheetStringId StyleNameLocalizedPrefix {
			get { return XtraSpreadsheetStringId.Gallery_PivotStyle; }
		}
		protected override string StyleNamePrefix {
			get { return "PivotStyle"; }
		}
		protected override IList<string> GetCustomStyleNames(DocumentModel model) {
			return model.StyleSheet.TableStyles.GetExistingNonHiddenCustomPivotStyleNames();
		}
	}
	public class PivotTableStyleGalleryGroups : PivotTableStyleGalleryGroupsCommon {
		/// <summary>
		/// The call order sets the item order: custom styles first, then light, medium and dark
		/// presets.
		/// </summary>
		protected override void PopulateGroups(IList<string> customStyleNames) {
			TableStyleGalleryGroupInfo infos = new TableStyleGalleryGroupInfo();
			PopulateCustomGalleryItems(customStyleNames, infos);
			PopulateGalleryItems(infos, lightPrefix, XtraSpreadsheetStringId.GalleryCategoryGroup_Light, lightPresetsCount);
			PopulateGalleryItems(infos, mediumPrefix, XtraSpreadsheetStringId.GalleryCategoryGroup_Medium, mediumPresetsCount);
			PopulateGalleryItems(infos, darkPrefix, XtraSpreadsheetStringId.GalleryCategoryGroup_Dark, darkPresetsCount);
			AddGalleryItemGroup(infos);
		}
	}
}
