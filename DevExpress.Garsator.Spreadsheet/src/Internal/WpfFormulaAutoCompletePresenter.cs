/*
 * Shows formula auto-complete suggestions for a cell editor in a WPF popup list. A tooltip to the
 * right of the list describes the selected item, and a separate tooltip below the editor shows
 * parameter help. Activate creates the popup, tooltips and icon cache and hooks host-window
 * events, and Deactivate undoes all of this. The other members dereference the popup and tooltips,
 * so they rely on Activate having run. While the popup is open, a double click raises
 * ValueChanged, and moving, resizing or deactivating the host window closes it.
 */
using DevExpress.Utils.Drawing;
using DevExpress.Office.Extensions;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Office.UI;
using DevExpress.Garsator.Spreadsheet.Menu.Internal;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class WpfFormulaAutoCompletePresenter : IFormulaAutoCompletePresenter {
		readonly Control parent;
		DocumentModel documentModel;
		FormulaAutoCompleteEdit edit;
		FrameworkElement visualRoot;
		ToolTip itemToolTip;
		ToolTip parameterToolTip;
		bool isActive;
		int defaultItemHeight = 20;
		int visibleItemCount = 12;
		ImageSource[] imageCache;
		double fontSizeInplaceEditor;
		readonly bool keepVisibleOnUpdateBounds;
		EventHandler onValueChanged;
		public WpfFormulaAutoCompletePresenter(Control parent, bool keepVisibleOnUpdateBounds) {
			DevExpress.Utils.Guard.ArgumentNotNull(parent, "parent");
			this.parent = parent;
			this.keepVisibleOnUpdateBounds = keepVisibleOnUpdateBounds;
		}
		public AutoCompleteSuggestedObject ActiveSuggestedObject { get { return (AutoCompleteSuggestedObject)edit.ListBox.EditValue; } }
		public bool IsListVisible { get { return edit.IsOpen; } }
		public bool KeepVisible { get { return keepVisibleOnUpdateBounds; } }
		protected Control Parent { get { return parent; } }
		public event EventHandler ValueChanged {
			add { onValueChanged += value; }
			remove { onValueChanged -= value; }
		}
		protected internal virtual void RaiseValueChanged() {
			if(onValueChanged != null)
				onValueChanged(this, EventArgs.Empty);
		}
		public void Activate(DocumentModel documentModel) {
			// A second Activate without a Deactivate is ignored, so the first document model and
			// popup stay in use.
			if(isActive) return;
			this.documentModel = documentModel;
			edit = new FormulaAutoCompleteEdit();
			edit.PlacementTarget = parent;
			visualRoot = parent.GetRootParent();
			if(itemToolTip == null)
				itemToolTip = new ToolTip();
			if(parameterToolTip == null)
				parameterToolTip = new ToolTip();
			SpreadsheetControl control = LayoutHelper.FindParentObject<SpreadsheetControl>(parent);
			FormulaAutoCompleteIcons.IsSvgAllowed = MenuItemHelper.AllowUseSvgImages(control);
			InitializeImageCache();
			SubscribeEvents();
			isActive = true;
		}
		public void Deactivate() {
			UnsubscribeEvents();
			HideFormulaList();
			// When the editor is about to regain focus, the parameter tooltip is kept so its help
			// stays on screen. Otherwise it is hidden and dropped, and the next Activate creates a
			// new one.
			if(!(parent as GarsatorCellInplaceEditorBase).IsGettingFocus) {
				HideParameterDescription();
				parameterToolTip = null;
			}
			imageCache = null;
			edit = null;
			documentModel = null;
			visualRoot = null;
			itemToolTip = null;
			isActive = false;
		}
		public void ShowFormulaList(AutoCompleteSuggestedObjects suggestedObjects, int selectedIndex) {
			int borderOffset = 4;
			ListItemCollection items = edit.ListBox.Items;
			items.BeginUpdate();
			try {
				items.Clear();
				foreach(AutoCompleteSuggestedObject suggestedObject in suggestedObjects)
					items.Add(new FormulaAutoCompleteListBoxItem(suggestedObject.Name, suggestedObject, GetImage(suggestedObject.ObjectType)));
			} finally {
				items.EndUpdate();
			}
			// With no suggestions the list is emptied, but the popup is neither opened nor closed
			// here.
			if(items.Count == 0)
				return;
			bool isInplaceEditor = parent is GarsatorCellInplaceEditor;
			if(isInplaceEditor)
				fontSizeInplaceEditor = (parent as GarsatorCellInplaceEditor).FontSize;
			edit.IsOpen = true;
			// The font is set after opening and divided by the DPI scale factor. For example, an
			// editor font of 16 with a factor of 2 gives the list a font of 8.
			if(isInplaceEditor)
				edit.ListBox.FontSize = fontSizeInplaceEditor / HighDpiUnitCalculator.GetScaleFactor(DocumentModel.Dpi);
			// The cap is 20 * 12 + 4 = 244 for the default item height and visible count, with 4
			// extra for the border.
			edit.ListBox.MaxHeight = GetItemHeight() * visibleItemCount + borderOffset;
			// Reselecting the current index would raise no EditValueChanged, so the description is
			// shown directly. It is queued at Render priority so the item containers exist when
			// their position is read.
			if(edit.ListBox.SelectedIndex == selectedIndex)
				Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() => {
					ShowItemDescription(edit.ListBox.EditValue as AutoCompleteSuggestedObject);
				}));
			else
				edit.ListBox.SelectedIndex = selectedIndex;
		}
		public void HideFormulaList() {
			// The list stays open while the element focused in the root's focus scope is one of
			// its items, so clicking into the list does not close it.
			if(visualRoot != null && FocusManager.GetFocusedElement(visualRoot) is ListBoxEditItem)
				return;
			HideItemDescription();
			edit.IsOpen = false;
		}
		void InitializeImageCache() {
			// GetImage indexes by the enum's integer value, so only suggestion types numbered 0 to
			// 2 have a cached icon.
			int cacheLength = 3;
			imageCache = new ImageSource[cacheLength];
			for(int i = 0; i < imageCache.Length; i++)
				imageCache[i] = FormulaAutoCompleteIcons.GetImage((AutoCompleteSuggestedObjectType)i).ToImageSource();
		}
		ImageSource GetImage(AutoCompleteSuggestedObjectType type) {
			return imageCache[(int)type];
		}
		public virtual void SetLocation(System.Drawing.Point point) { }
		void SubscribeEvents() {
			edit.Opened += OnPopup;
			edit.Closed += OnClosed;
			if(visualRoot == null)
				return;
			visualRoot.SizeChanged += OnVisualRootSizeChanged;
			// Only a Window raises Deactivated and LocationChanged. Under any other root, only
			// size changes close the popup.
			if(visualRoot is Window) {
				((Window)visualRoot).Deactivated += OnVisualRootDeactivated;
				((Window)visualRoot).LocationChanged += OnVisualRootLocationChanged;
			}
		}
		void UnsubscribeEvents() {
			edit.Opened -= OnPopup;
			edit.Closed -= OnClosed;
			if(visualRoot == null)
				return;
			visualRoot.SizeChanged -= OnVisualRootSizeChanged;
			if(visualRoot is Window) {
				((Window)visualRoot).Deactivated -= OnVisualRootDeactivated;
				((Window)visualRoot).LocationChanged -= OnVisualRootLocationChanged;
			}
		}
		void OnVisualRootDeactivated(object sender, EventArgs e) {
			HideItemDescription();
			edit.IsOpen = false;
		}
		void OnVisualRootLocationChanged(object sender, EventArgs e) {
			HideItemDescription();
			edit.IsOpen = false;
		}
		void OnVisualRootSizeChanged(object sender, SizeChangedEventArgs e) {
			HideItemDescription();
			edit.IsOpen = false;
		}
		/// <summary>
		/// List handlers are attached when the popup opens and removed when it closes. While it is
		/// closed, no description tooltip appears and no ValueChanged is raised.
		/// </summary>
		void OnPopup(object sender, EventArgs e) {
			edit.ListBox.MouseDoubleClick += OnMouseDoubleClick;
			edit.ListBox.EditValueChanged += OnEditValueChanged;
		}
		void OnClosed(object sender, EventArgs e) {
			edit.ListBox.MouseDoubleClick -= OnMouseDoubleClick;
			edit.ListBox.EditValueChanged -= OnEditValueChanged;
		}
		void OnMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			RaiseValueChanged();
		}
		void OnEditValueChanged(object sender, EditValueChangedEventArgs e) {
			// Deferred to Render priority so the new selection is laid out before its position is
			// read.
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() => {
				ShowItemDescription(e.NewValue as AutoCompleteSuggestedObject);
			}));
		}
		void ShowItemDescription(AutoCompleteSuggestedObject newSelectedItem) {
			if(newSelectedItem == null)
				return;
			string description = GetCurrentItemDescription(newSelectedItem);
			if(string.IsNullOrEmpty(description))
				return;
			// The container is found by display name, so if two suggestions share a name, the
			// first one found in the visual tree is used.
			ListBoxEditItem item = GetItemByValue(newSelectedItem.Name);
			if(item == null)
				return;
			double currentItemPos = item.GetPosition().Y;
			// The offset follows the item but stays within the visible rows. With 12 rows of 20,
			// an item at y = 300 gives 20 * 11 = 220, and an item scrolled above the top (negative
			// y) gives 0.
			double posOffset = GetItemHeight() *(visibleItemCount - 1);
			itemToolTip.Content = description;
			itemToolTip.PlacementTarget = edit.ListBox;
			itemToolTip.Placement = PlacementMode.Right;
			if(currentItemPos < 0)
				itemToolTip.VerticalOffset = 0;
			else
				if(currentItemPos > posOffset)
					itemToolTip.VerticalOffset = posOffset;
				else
					itemToolTip.VerticalOffset = currentItemPos;
			itemToolTip.IsOpen = true;
		}
		void HideItemDescription() {
			itemToolTip.IsOpen = false;
		}
		public void ShowParameterDescription(string description) {
			parameterToolTip.Content = description;
			parameterToolTip.PlacementTarget = parent;
			parameterToolTip.Placement = PlacementMode.Bottom;
			parameterToolTip.IsOpen = true;
		}
		public void HideParameterDescription() {
			parameterToolTip.IsOpen = false;
		}
		string GetCurrentItemDescription(AutoCompleteSuggestedObject suggestedObject) {
			// Functions get a generated description, while defined names and tables use their own
			// Comment. Any other type returns empty, which ShowItemDescription treats as no
			// tooltip.
			if(suggestedObject.ObjectType == AutoCompleteSuggestedObjectType.Function)
				return FunctionDescriptionProvider.GetFunctionDescription(((AutoCompleteSuggestedFunction)suggestedObject).Function, documentModel);
			if(suggestedObject.ObjectType == AutoCompleteSuggestedObjectType.Name)
				return ((AutoCompleteSuggestedDefinedName)suggestedObject).DefinedName.Comment;
			if(suggestedObject.ObjectType == AutoCompleteSuggestedObjectType.Table)
				return ((AutoCompleteSuggestedTable)suggestedObject).Table.Comment;
			return string.Empty;
		}
		public ListBoxEditItem GetItemByValue(string itemFunctionName) {
			// Only items whose containers are in the list's visual tree can be found. Otherwise
			// the result is null and no tooltip is shown.
			VisualTreeEnumerator enumerator = new VisualTreeEnumerator(edit.ListBox);
			while(enumerator.MoveNext()) {
				DependencyObject child = enumerator.Current;
				if(child != null && child.GetType() == typeof(ListBoxEditItem) && ((child as ListBoxEditItem).Content as FormulaAutoCompleteListBoxItem).FunctionName == itemFunctionName)
					return child as ListBoxEditItem;
			}
			return null;
		}
		public double GetItemHeight() {
			return defaultItemHeight;
		}
		public void MovePreviousItem() {
			// Stops at the first row: index 0 stays 0, and from no selection (-1) it also gives 0.
			int selectedIndex = Math.Max(0, edit.ListBox.SelectedIndex - 1);
			edit.ListBox.SelectedIndex = selectedIndex;
		}
		public void MoveNextItem() {
			// Stops at the last row: with 5 items, index 4 stays 4, and from no selection (-1) it
			// moves to 0. With an empty list the result is Min(-1, 0) = -1, which clears the
			// selection.
			int selectedIndex = Math.Min(edit.ListBox.Items.Count - 1, edit.ListBox.SelectedIndex + 1);
			edit.ListBox.SelectedIndex = selectedIndex;
		}
	}
}
