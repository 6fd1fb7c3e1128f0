/*
 * Builds the observable list of gallery groups that show table styles for a SpreadsheetControl.
 * Initialize stores the control, populates the list once and subscribes to document creation,
 * loading, clearing and table-style collection changes. Each such event clears the list and calls
 * the subclass's PopulateGroups with the current custom style names. Subclasses choose the
 * style-name prefix and how custom and preset items are grouped, using shared helpers that create
 * items and skip empty groups. Release undoes the subscriptions and drops the control references
 * held by the items.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Spreadsheet;
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.Spreadsheet.UI {
	public abstract class TableStyleGalleryGroupsBase: ObservableCollection<TableStyleGalleryGroupInfo> {
		protected const string nameIsNone = "None";
		protected const string customPrefix = "Custom";
		protected const string lightPrefix = "Light";
		protected const string mediumPrefix = "Medium";
		protected const string darkPrefix = "Dark";
		SpreadsheetControl control;
		internal void Initialize(SpreadsheetControl control) {
			this.control = control;
			// Populates immediately for the document already loaded, before any event has fired.
			OnCollectionChanged(null, System.EventArgs.Empty);
			SubscribeControlEvents();
		}
		void SubscribeControlEvents() {
			// Without a control or a document model nothing is subscribed, so later rebuilds never
			// happen.
			if (control == null || control.DocumentModel == null)
				return;
			control.EmptyDocumentCreated += new EventHandler(OnCollectionChanged);
			control.DocumentLoaded += new EventHandler(OnCollectionChanged);
			control.DocumentModel.DocumentCleared += new EventHandler(OnCollectionChanged);
			// Handlers attach to the model present at this moment. Watching the table-style list
			// means that adding or removing a custom style rebuilds the groups.
			control.DocumentModel.StyleSheet.TableStyles.CollectionChanged += new EventHandler(OnCollectionChanged);
		}
		void UnsubscribeControlEvents() {
			if (control == null || control.DocumentModel == null)
				return;
			// Removing with a new delegate works because delegates compare equal by target and
			// method.
			control.EmptyDocumentCreated -= new EventHandler(OnCollectionChanged);
			control.DocumentLoaded -= new EventHandler(OnCollectionChanged);
			control.DocumentModel.DocumentCleared -= new EventHandler(OnCollectionChanged);
			control.DocumentModel.StyleSheet.TableStyles.CollectionChanged -= new EventHandler(OnCollectionChanged);
		}
		void OnCollectionChanged(object sender, System.EventArgs e) {
			if (control == null || control.DocumentModel == null)
				return;
			// No rebuild happens while the document is in set-content mode.
			if(control.DocumentModel.IsSetContentMode)
				return;
			// Each rebuild starts from an empty list, so groups are never merged or duplicated.
			this.Clear();
			PopulateGroups(GetCustomStyleNames(control.DocumentModel));
		}
		protected TableStyleGalleryGroupInfo CreateGroupInfo(XtraSpreadsheetStringId stringId) {
			TableStyleGalleryGroupInfo result = new TableStyleGalleryGroupInfo();
			result.Caption = XtraSpreadsheetLocalizer.GetString(stringId);
			return result;
		}
		protected void AddGalleryItemGroup(TableStyleGalleryGroupInfo groupInfo) {
			// Empty groups are not added, so a caption never appears without items.
			if (groupInfo.Items.Count > 0)
				Add(groupInfo);
		}
		protected void PopulateCustomGalleryItems(System.Collections.Generic.IList<string> customStyleNames, TableStyleGalleryGroupInfo group) {
			if (customStyleNames != null && customStyleNames.Count > 0) {
				foreach (string styleName in customStyleNames) {
					// Custom styles use their own name as both the display text and the style
					// name.
					group.Items.Add(CreateGalleryItemCore(styleName, styleName));
				}
			 }
		}
		protected void PopulateGalleryItems(TableStyleGalleryGroupInfo group, string groupPrefix, XtraSpreadsheetStringId groupPrefixId, int presetsCount) {
			// Only the Light group gets a leading None entry, with localized text and the style
			// name "None".
			if (groupPrefix == lightPrefix)
				group.Items.Add(CreateGalleryItemCore(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.TableStyleNameNone), nameIsNone));
			// Presets are numbered from 1 to presetsCount.
			for (int i = 0; i < presetsCount; i++)
				group.Items.Add(CreateGalleryItem(groupPrefix, groupPrefixId, i));
		}
		protected void PopulateGalleryItems(XtraSpreadsheetStringId categoryId, string groupPrefix, XtraSpreadsheetStringId namePartId, int presetsCount) {
			TableStyleGalleryGroupInfo group = CreateGroupInfo(categoryId);
			PopulateGalleryItems(group, groupPrefix, namePartId, presetsCount);
			AddGalleryItemGroup(group);
		}
		TableStyleGalleryItemInfo CreateGalleryItem(string groupPrefix, XtraSpreadsheetStringId groupPrefixId, int index) {
			// With groupPrefix "Medium" and index 2, number is "3". The style name is
			// StyleNamePrefix + "Medium3", which is "TableStyleMedium3" in
			// TableStyleGalleryGroupsCommon subclasses. The text joins the two localized parts and
			// the number with single spaces.
			string number = (index + 1).ToString();
			string name = XtraSpreadsheetLocalizer.GetString(StyleNameLocalizedPrefix) + " " + XtraSpreadsheetLocalizer.GetString(groupPrefixId) + " " + number;
			string styleName = StyleNamePrefix + groupPrefix + number;
			return CreateGalleryItemCore(name, styleName);
		}
		TableStyleGalleryItemInfo CreateGalleryItemCore(string text, string styleName) {
			TableStyleGalleryItemInfo result = new TableStyleGalleryItemInfo();
			result.Text = text;
			// Each item keeps a reference to the control, which Release clears.
			result.Spreadsheet = control;
			result.StyleName = styleName;
			return result;
		}
		protected abstract string StyleNamePrefix { get; }
		protected abstract XtraSpreadsheetStringId StyleNameLocalizedPrefix { get; }
		protected abstract System.Collections.Generic.IList<string> GetCustomStyleNames(DocumentModel model);
		protected abstract void PopulateGroups(System.Collections.Generic.IList<string> customStyleNames);
		internal void Release() {
			// Events are detached first so they can no longer trigger a rebuild. Then the item
			// control references are nulled, the list is emptied and the control is forgotten.
			UnsubscribeControlEvents();
			foreach (TableStyleGalleryGroupInfo gInfo in this) {
				foreach (TableStyleGalleryItemInfo iInfo in gInfo.Items) {
					iInfo.Spreadsheet = null;
				}
			}
			this.Clear();
			control = null;
		}
	}
	public abstract class TableStyleGalleryGroupsCommon : TableStyleGalleryGroupsBase {
		/// <summary>
		/// Preset counts per category used by both table-style galleries below.
		/// </summary>
		protected const int lightPresetsCount = 21;
		protected const int mediumPresetsCount = 28;
		protected const int darkPresetsCount = 11;
		protected override XtraSpreadsheetStringId StyleNameLocalizedPrefix { get { return XtraSpreadsheetStringId.TableStyleNameStyle; } }
		protected override string StyleNamePrefix { get { return "TableStyle"; } }
		protected override System.Collections.Generic.IList<string> GetCustomStyleNames(DocumentModel model) {
			// Hidden custom styles are left out of the gallery.
			return model.StyleSheet.TableStyles.GetExistingNonHiddenCustomTableStyleNames();
		}
	}
	public class TableStyleGalleryGroups : TableStyleGalleryGroupsCommon {
		/// <summary>
		/// Puts everything in one uncaptioned group in this order: custom names, None, Light1 to
		/// 21, Medium1 to 28, Dark1 to 11. The None entry ensures the group is never empty and is
		/// always added.
		/// </summary>
		protected override void PopulateGroups(System.Collections.Generic.IList<string> customStyleNames) {
			TableStyleGalleryGroupInfo infoCustom = new TableStyleGalleryGroupInfo();
			PopulateCustomGalleryItems(customStyleNames, infoCustom);
			PopulateGalleryItems(infoCustom, lightPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleLight, lightPresetsCount);
			PopulateGalleryItems(infoCustom, mediumPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleMedium, mediumPresetsCount);
			PopulateGalleryItems(infoCustom, darkPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleDark, darkPresetsCount);
			AddGalleryItemGroup(infoCustom);
		}
	}
	public class TableStylePopupGalleryGroups : TableStyleGalleryGroupsCommon {
		protected override void PopulateGroups(System.Collections.Generic.IList<string> customStyleNames) {
			// Builds separate captioned groups for Custom, Light, Medium and Dark; the Custom
			// group is dropped when the document has no visible custom styles.
			TableStyleGalleryGroupInfo infoCustom = CreateGroupInfo(XtraSpreadsheetStringId.TableStyleGalleryCategoryCustom);
			PopulateCustomGalleryItems(customStyleNames, infoCustom);
			AddGalleryItemGroup(infoCustom);
			PopulateGalleryItems(XtraSpreadsheetStringId.TableStyleGalleryCategoryLight, lightPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleLight, lightPresetsCount);
			PopulateGalleryItems(XtraSpreadsheetStringId.TableStyleGalleryCategoryMedium, mediumPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleMedium, mediumPresetsCount);
			PopulateGalleryItems(XtraSpreadsheetStringId.TableStyleGalleryCategoryDark, darkPrefix, XtraSpreadsheetStringId.TableStyleGalleryTableStyleDark, darkPresetsCount);
		}
	}
}
