/*
 * Row control for the grid's new item row. The constructor names it PART_NewItemRow and, for
 * AdditionalRowData, passes itself to ChangeWholeElement. Each default or template content build
 * adds a background text element to the panel through AddPanelElement and then refreshes focus.
 * That text is collapsed while this row holds the view's focused handle and is visible otherwise.
 * Row visibility follows IsNewItemRowVisible, and the detail expand button container gets its
 * right border turned on.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls ;
using System.Windows.Markup;

namespace DevExpress.Garsator.Grid {
    public class RowNewItemControl : AdditionalRowControl {
        static RowNewItemControl() {
            var type = typeof(RowNewItemControl);
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
        public RowNewItemControl(RowData rowData) : base(rowData) {
            Name = "PART_NewItemRow";
            if(rowData is AdditionalRowData) ((AdditionalRowData)rowData).ChangeWholeElement(this);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateDetailBorderVisible();
        }
        /// <summary>
        /// Returning false keeps this row out of tree indent scrolling in the base class.
        /// </summary>
        protected override bool AllowTreeIndentScrolling { get { return false; } }
        DataViewBase View { get { return this.rowData.View; } }
        protected override CellsControl CreateCellsControl(Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc) {
            return new NewItemsCellsControl(this, getCellDataFunc, getBandsFunc);
        }
        /// <summary>
        /// Created lazily and set to null in ClearElements, so the next content build makes a new
        /// instance.
        /// </summary>
        RowNewItemTextControl backgroundText;
        void UpdateBackgroundText() {
            if(backgroundText == null) {
                // DataContext is set only on creation. The view, span, margin and panel placement
                // are reapplied on every call.
                backgroundText = new RowNewItemTextControl() { DataContext = rowData };
            }
            DataControlBase.SetCurrentView(backgroundText, rowData.View);
            System.Windows.Controls.Grid.SetColumnSpan(backgroundText, 8);
            UpdateBottomLineMargin(backgroundText, true);
            AddPanelElement(backgroundText, 3);
        }
        protected override void CreateDefaultContent() {
            base.CreateDefaultContent();
            UpdateBackgroundText();
            UpdateIsFocused();
        }
        protected override void CreateTemplateContent() {
            base.CreateTemplateContent();
            UpdateBackgroundText();
            UpdateIsFocused();
        }
        protected override void ClearElements() {
            base.ClearElements();
            backgroundText = null;
        }
        protected override void UpdateIsFocused() {
            base.UpdateIsFocused();
            // UpdateIsFocused can run before any content build has made the text, so it is created
            // here before its Visibility is set below.
            if(backgroundText == null) UpdateBackgroundText();
            UpdateDetailBorderVisible();
            // The text is hidden while the view's focused row handle equals this row's handle, and
            // shown for any other handle.
            if(rowData.View.FocusedRowHandle == rowData.RowHandle.Value) {
                backgroundText.Visibility = Visibility.Collapsed;
                return;
            }
            backgroundText.Visibility = System.Windows.Visibility.Visible;
        }
        protected override void UpdateRowPosition() {
            base.UpdateRowPosition();
            // With no view, the row's current Visibility is left unchanged.
            if(View != null) {
                Visibility = View.ViewBehavior.IsNewItemRowVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        protected override void UpdateDetailExpandButton() {
            base.UpdateDetailExpandButton();
            UpdateDetailBorderVisible();
        }
        void UpdateDetailBorderVisible() {
            if(detailExpandButtonContainer != null) detailExpandButtonContainer.ShowRightBorder = true;
        }
        /// <summary>
        /// The empty override means the base row style update never runs for this row.
        /// </summary>
        protected override void UpdateRowStyleBase() { }
    }
}
