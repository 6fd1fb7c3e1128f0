/*
 * Drives the document-properties form: the Add, Modify and Delete buttons forward to the view
 * model, and the grid's selection is copied into the view model's PropertyIndex. After each change
 * the code rebuilds the editor state from the selected custom property: whether it links to a
 * defined name, whether that name still resolves, and which editors are enabled. Linked rows are
 * redrawn through DocumentNameCustomPropertyControl when they load, and the row clicked last is
 * redrawn after Modify. The predefined-properties list starts at its first entry, and each pick is
 * applied through the view model before the editors are reloaded.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Utils.Localization;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Spreadsheet.Menu.Internal;
using DevExpress.Garsator.Spreadsheet.Services.Implementation;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DocumentPropertiesControl : UserControl {
		readonly DocumentPropertiesViewModel viewModel;
		/// <summary>
		/// Row control found under the list item clicked last, used only by Modify to redraw that
		/// row; while it is null, no row is redrawn.
		/// </summary>
		DocumentNameCustomPropertyControl currentNameCustomProperyControl;
		public DocumentPropertiesControl(DocumentPropertiesViewModel viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			this.DataContext = viewModel;
			InitializeLstPredefinedPropertiesSelectedIndex();
			// Passes the control cast to SpreadsheetControl, which is null when the host is any
			// other control type.
			DocumentCustomPropertyImages.IsSvgAllowed = MenuItemHelper.AllowUseSvgImages(viewModel.Control as SpreadsheetControl);
		}
		#region Events
		void btnAdd_Click(object sender, RoutedEventArgs e) {
			if (viewModel != null)
			viewModel.AddProperty();
			this.edtName.Focus();
		}
		void btnModify_Click(object sender, RoutedEventArgs e) {
			if (viewModel != null)
			viewModel.ModifyProperty();
			this.edtName.Focus();
			// Redraws the row clicked last so its link marker matches the modified property.
			UpdateAppearanceNameCustomPropertyControl(currentNameCustomProperyControl);
		}
		void btnDelete_Click(object sender, RoutedEventArgs e) {
			if (viewModel != null)
			viewModel.DeleteProperty();
			this.edtName.Focus();
			// After a delete the editors go back to unlinked defaults with an empty value.
			SetCustomPropertiesDefaultSettings(string.Empty);
		}
		void lstPredefinedProperties_SelectedIndexChanged(object sender, RoutedEventArgs e) {
			SetLstPredefinedPropertiesSelectedIndexSettings();
		}
		void grid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (viewModel != null)
			viewModel.PropertyIndex = this.grid.SelectedIndex;
			SetOptionsDefinedNameCPRow();
		}
		private void ListViewItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			ListViewItem item = (sender as ListViewItem);
			if (item != null) {
				if (viewModel != null)
				viewModel.PropertyIndex = this.grid.SelectedIndex;
				// Searches the clicked item's content for its row control and keeps it for the
				// next Modify.
				currentNameCustomProperyControl = LayoutHelper.FindElementByType(item, typeof(DocumentNameCustomPropertyControl)) as DocumentNameCustomPropertyControl;
				SetOptionsDefinedNameCPRow();
			}
		}
		void DocumentNameCustomPropertyControl_Loaded(object sender, RoutedEventArgs e) {
			UpdateAppearanceNameCustomPropertyControl((DocumentNameCustomPropertyControl)sender);
		}
		#endregion
		/// <summary>
		/// Tells a row whether its property is linked and, if so, whether the linked defined name
		/// still resolves; an unlinked property skips the lookup and passes false for the second
		/// flag.
		/// </summary>
		private void UpdateAppearanceNameCustomPropertyControl(DocumentNameCustomPropertyControl control) {
			if (control == null)
				return;
			CustomDocumentPropertyViewModel documentPropit = (CustomDocumentPropertyViewModel)control.DataContext;
			bool isPropertyContainsLinkDefinedName = !string.IsNullOrEmpty(documentPropit.LinkDefinedName);
			bool containsTheDefinedName = false;
			if (isPropertyContainsLinkDefinedName)
				containsTheDefinedName = viewModel.FindSelectedDefinedName(documentPropit.LinkDefinedName) != null;
			control.UpdateCustomNamePropertyItem(documentPropit.Name, isPropertyContainsLinkDefinedName, containsTheDefinedName);
		}
		void InitializeLstPredefinedPropertiesSelectedIndex() {
			lstPredefinedProperties.SelectedIndex = 0;
			SetLstPredefinedPropertiesSelectedIndexSettings();
		}
		/// <summary>
		/// Applies the chosen predefined property, then loads the grid's selected property into the
		/// editors. With no selection, or with a link that no longer resolves, the editors reset to
		/// defaults with an empty value. An unlinked Bool shows "Yes" or "No", other unlinked types
		/// show their text value, and a linked one turns LinkToContent on and selects the resolved
		/// defined name. For example, a property linked to a name that FindSelectedDefinedName
		/// cannot find takes the reset branch.
		/// </summary>
		void SetLstPredefinedPropertiesSelectedIndexSettings() {
			if(viewModel != null) {
				viewModel.ApplyPredefinedProperty(lstPredefinedProperties.SelectedIndex);
				CustomDocumentPropertyViewModel documentProit = GetDocumentCustomProperty(grid.SelectedIndex);
				DefinedName definedName = null;
				bool isPropertyContainsLinkDefinedName = false;
				bool isFindDefinedName = false;
				CustomDocumentPropertyViewModel documentOptions = GetDocumentCustomProperty(viewModel.PropertyIndex);
				bool isPropertyOptionsContainsLinkDefinedName = false;
				bool containsTheDefinedNameOptions = false;
				if (documentProit != null) {
					isPropertyContainsLinkDefinedName = IsCustomDocumentPropertyHasLinkDefinedName(documentProit);
					if (isPropertyContainsLinkDefinedName) {
						definedName = viewModel.FindSelectedDefinedName(documentProit.LinkDefinedName);
						// True when the link names something FindSelectedDefinedName cannot
						// resolve, which sends the property to the reset branch below.
						isFindDefinedName = definedName == null;
					}
				}
				if (documentOptions != null) {
					isPropertyOptionsContainsLinkDefinedName = IsCustomDocumentPropertyHasLinkDefinedName(documentOptions);
					if (isPropertyOptionsContainsLinkDefinedName)
						containsTheDefinedNameOptions = viewModel.FindSelectedDefinedName(documentOptions.LinkDefinedName) == null;
				}
				if (documentProit == null || isFindDefinedName) {
					SetCustomPropertiesDefaultSettings(string.Empty);
				}
				else {
					if (!isPropertyContainsLinkDefinedName) {
						if (documentProit.Type == CustomDocumentPropertyType.Bool) {
							viewModel.LinkToContent = false;
							viewModel.PropertyValue = documentProit.Value.BooleanValue ? "Yes" : "No";
							viewModel.PropertyType = documentProit.Type;
						}
						else {
							SetCustomPropertiesDefaultSettings(documentProit.Value.TextValue);
						}
					}
					else {
						viewModel.LinkToContent = true;
						viewModel.PropertyType = documentProit.Type;
						viewModel.SelectedDefinedName = definedName;
					}
				}
			}
			// Runs even without a view model, so the name box is selected and focused in every
			// case.
			this.edtName.SelectAll();
			this.edtName.Focus();
		}
		/// <summary>
		/// Resets the editors to an unlinked state: the first defined-name key is preselected when
		/// any exist, and the link checkbox is enabled here only when there is a name to link to.
		/// </summary>
		void SetCustomPropertiesDefaultSettings(string propertyValue) {
			viewModel.LinkToContent = false;
			viewModel.SelectedDefinedName = viewModel.DefinedNamesDataSource.Count > 0 ? viewModel.DefinedNamesDataSource.Keys.First() : null;
			viewModel.PropertyValue = propertyValue;
			this.edtType.IsEnabled = true;
			this.edtPropertyValue.IsEnabled = true;
			this.edtDefinedNames.IsEnabled = true;
			if (viewModel.DefinedNamesDataSource.Count > 0)
				this.chkLinkToContent.IsEnabled = true;
		}
		/// <summary>
		/// Adjusts the editors for the row at PropertyIndex. A linked row gets its editors enabled
		/// only while its name still resolves. An unlinked row gets them enabled, copies its type
		/// into the view model and preselects the first defined name, if there is one.
		/// </summary>
		void SetOptionsDefinedNameCPRow() {
			CustomDocumentPropertyViewModel documentOptions = GetDocumentCustomProperty(viewModel.PropertyIndex);
			bool isPropertyOptionsContainsLinkDefinedName = IsCustomDocumentPropertyHasLinkDefinedName(documentOptions);
			// The link test above already treats null as unlinked, so it can run before this
			// check.
			if (documentOptions == null)
				return;
			if (isPropertyOptionsContainsLinkDefinedName) {
				SetVisibilityControlsDefinedNameCP(viewModel.FindSelectedDefinedName(documentOptions.LinkDefinedName) != null, isPropertyOptionsContainsLinkDefinedName);
			}
			else {
				SetVisibilityControlsDefinedNameCP(true, isPropertyOptionsContainsLinkDefinedName);
				viewModel.PropertyType = documentOptions.Type;
				viewModel.SelectedDefinedName = viewModel.DefinedNamesDataSource.Count > 0 ? viewModel.DefinedNamesDataSource.Keys.First() : null;
			}
		}
		/// <summary>
		/// Sets IsEnabled, not Visibility; the type editor is locked whenever the property is
		/// linked, whatever visibleState is.
		/// </summary>
		void SetVisibilityControlsDefinedNameCP(bool visibleState, bool isPropertyContainsLinkDefinedName) {
			this.edtPropertyValue.IsEnabled = visibleState;
			this.edtDefinedNames.IsEnabled = visibleState;
			this.chkLinkToContent.IsEnabled = visibleState;
			this.chkLinkToContent.IsChecked = isPropertyContainsLinkDefinedName;
			this.edtType.IsEnabled = !isPropertyContainsLinkDefinedName;
		}
		/// <summary>
		/// Negative indices, such as the -1 of an empty selection, give null; any other index reads
		/// the data source directly.
		/// </summary>
		CustomDocumentPropertyViewModel GetDocumentCustomProperty(int index) {
			if (index < 0)
				return null;
			return viewModel.CustomPropertiesDataSource[index];
		}
		bool IsCustomDocumentPropertyHasLinkDefinedName(CustomDocumentPropertyViewModel documentProperty) {
			if (documentProperty == null)
				return false;
			string val = documentProperty.LinkDefinedName;
			return !string.IsNullOrEmpty(val);
		}
	}
}
