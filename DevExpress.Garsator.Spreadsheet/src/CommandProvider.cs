/*
 * Exposes spreadsheet chart, table, pivot-table and status-bar commands as read-only ICommand
 * properties on a view model derived from DevExpress.Mvvm's ViewModelBase, so that views can bind
 * to them by name. Every getter shown works the same way: it reads the Value of a camel-cased
 * field whose name matches the property and returns it, adding no caching, checks or side effects
 * of its own. The properties have no setters, so a consumer can only read a command and never
 * replace it. The entries are grouped into Chart, Table and PivotTable regions, with the
 * status-bar commands placed after them.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Printing.Utils;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Ribbon;
using DevExpress.Spreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Garsator.Spreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.XtraSpreadsheet.Utils.Commands;
using DevExpress.Garsator.Spreadsheet.UI;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class CommandProvider : ViewModelBase, IDisposable {
		#region Public properties

		#region Chart
		/// <summary>
		/// The getter dereferences its field with no null guard, so if the field is null when this
		/// property is read, a NullReferenceException is thrown; every getter in the class behaves
		/// the same way.
		/// </summary>
		public ICommand ChartPrimaryVerticalAxisRightToLeft { get { return chartPrimaryVerticalAxisRightToLeft.Value; } }
		public ICommand ChartPrimaryVerticalAxisHideLabels { get { return chartPrimaryVerticalAxisHideLabels.Value; } }
		public ICommand ChartPrimaryVerticalAxisDefault { get { return chartPrimaryVerticalAxisDefault.Value; } }
		public ICommand ChartPrimaryVerticalAxisScaleLogarithm { get { return chartPrimaryVerticalAxisScaleLogarithm.Value; } }
		public ICommand ChartPrimaryVerticalAxisScaleThousands { get { return chartPrimaryVerticalAxisScaleThousands.Value; } }
		public ICommand ChartPrimaryVerticalAxisScaleMillions { get { return chartPrimaryVerticalAxisScaleMillions.Value; } }
		public ICommand ChartPrimaryVerticalAxisScaleBillions { get { return chartPrimaryVerticalAxisScaleBillions.Value; } }
		/// <summary>
		/// A command-group entry like this one is an ordinary ICommand property, just like the
		/// entries after it. Nothing in the getter marks it as a group, so any grouping comes only
		/// from how the returned object and the views that bind to it use it.
		/// </summary>
		public ICommand ChartGridlinesCommandGroup { get { return chartGridlinesCommandGroup.Value; } }
		public ICommand ChartPrimaryHorizontalGridlinesCommandGroup { get { return chartPrimaryHorizontalGridlinesCommandGroup.Value; } }
		public ICommand ChartPrimaryHorizontalGridlinesNone { get { return chartPrimaryHorizontalGridlinesNone.Value; } }
		public ICommand ChartPrimaryHorizontalGridlinesMajor { get { return chartPrimaryHorizontalGridlinesMajor.Value; } }
		public ICommand ChartPrimaryHorizontalGridlinesMinor { get { return chartPrimaryHorizontalGridlinesMinor.Value; } }
		public ICommand ChartPrimaryHorizontalGridlinesMajorAndMinor { get { return chartPrimaryHorizontalGridlinesMajorAndMinor.Value; } }
		public ICommand ChartPrimaryVerticalGridlinesCommandGroup { get { return chartPrimaryVerticalGridlinesCommandGroup.Value; } }
		public ICommand ChartPrimaryVerticalGridlinesNone { get { return chartPrimaryVerticalGridlinesNone.Value; } }
		public ICommand ChartPrimaryVerticalGridlinesMajor { get { return chartPrimaryVerticalGridlinesMajor.Value; } }
		public ICommand ChartPrimaryVerticalGridlinesMinor { get { return chartPrimaryVerticalGridlinesMinor.Value; } }
		public ICommand ChartPrimaryVerticalGridlinesMajorAndMinor { get { return chartPrimaryVerticalGridlinesMajorAndMinor.Value; } }
		/// <summary>
		/// To add an entry to this block you need both a backing field and a getter that returns
		/// that field's Value. A getter whose field name does not exist fails at compile time.
		/// </summary>
		public ICommand ChartLinesCommandGroup { get { return chartLinesCommandGroup.Value; } }
		public ICommand ChartLinesNone { get { return chartLinesNone.Value; } }
		public ICommand ChartShowDropLines { get { return chartShowDropLines.Value; } }
		public ICommand ChartShowHighLowLines { get { return chartShowHighLowLines.Value; } }
		public ICommand ChartShowDropLinesAndHighLowLines { get { return chartShowDropLinesAndHighLowLines.Value; } }
		public ICommand ChartShowSeriesLines { get { return chartShowSeriesLines.Value; } }
		/// <summary>
		/// The up/down-bars group and its two entries each read their own field, so the group
		/// command and the commands after it are separate objects.
		/// </summary>
		public ICommand ChartUpDownBarsCommandGroup { get { return chartUpDownBarsCommandGroup.Value; } }
		public ICommand ChartHideUpDownBars { get { return chartHideUpDownBars.Value; } }
		public ICommand ChartShowUpDownBars { get { return chartShowUpDownBars.Value; } }
		/// <summary>
		/// A binding resolves a property by its name string at run time. Renaming any property here
		/// therefore breaks a view that binds to the old name without causing a compile-time error.
		/// </summary>
		public ICommand ChartErrorBarsCommandGroup { get { return chartErrorBarsCommandGroup.Value; } }
		public ICommand ChartErrorBarsNone { get { return chartErrorBarsNone.Value; } }
		public ICommand ChartErrorBarsPercentage { get { return chartErrorBarsPercentage.Value; } }
		public ICommand ChartErrorBarsStandardError { get { return chartErrorBarsStandardError.Value; } }
		public ICommand ChartErrorBarsStandardDeviation { get { return chartErrorBarsStandardDeviation.Value; } }
		#endregion

		#region Table
		/// <summary>
		/// The Table commands have no setters, like every other property here. To use a different
		/// command object, change the backing field; you cannot assign one through the property.
		/// </summary>
		public ICommand TableConvertToRange { get { return tableConvertToRange.Value; } }
		public ICommand TableToggleHeaderRow { get { return tableToggleHeaderRow.Value; } }
		public ICommand TableToggleTotalRow { get { return tableToggleTotalRow.Value; } }
		public ICommand TableToggleBandedColumns { get { return tableToggleBandedColumns.Value; } }
		public ICommand TableToggleFirstColumn { get { return tableToggleFirstColumn.Value; } }
		public ICommand TableToggleLastColumn { get { return tableToggleLastColumn.Value; } }
		public ICommand TableToggleBandedRows { get { return tableToggleBandedRows.Value; } }
		public ICommand TableStyle { get { return tableStyle.Value; } }
		#endregion

		#region PivotTable
		/// <summary>
		/// This is the largest region. Each property ending in Group sits directly before the
		/// commands it heads. For example, PivotTableDataRefreshCommandGroup comes before
		/// RefreshPivotTable and RefreshAllPivotTable, and PivotTableActionsClearGroup comes before
		/// ClearAllPivotTable and ClearFiltersPivotTable.
		/// </summary>
		public ICommand OptionsPivotTable { get { return optionsPivotTable.Value; } }
		public ICommand SelectFieldTypePivotTable { get { return selectFieldTypePivotTable.Value; } }
		public ICommand PivotTableExpandField { get { return pivotTableExpandField.Value; } }
		public ICommand PivotTableCollapseField { get { return pivotTableCollapseField.Value; } }
		public ICommand PivotTableGroupSelection { get { return pivotTableGroupSelection.Value; } }
		public ICommand PivotTableUngroup { get { return pivotTableUngroup.Value; } }
		public ICommand PivotTableGroupField { get { return pivotTableGroupField.Value; } }
		public ICommand PivotTableDataRefreshCommandGroup { get { return pivotTableDataRefreshCommandGroup.Value; } }
		public ICommand RefreshPivotTable { get { return refreshPivotTable.Value; } }
		public ICommand RefreshAllPivotTable { get { return refreshAllPivotTable.Value; } }
		public ICommand ChangeDataSourcePivotTable { get { return changeDataSourcePivotTable.Value; } }
		public ICommand PivotTableActionsClearGroup { get { return pivotTableActionsClearGroup.Value; } }
		public ICommand ClearAllPivotTable { get { return clearAllPivotTable.Value; } }
		public ICommand ClearFiltersPivotTable { get { return clearFiltersPivotTable.Value; } }
		/// <summary>
		/// The select group heads three entries, which cover values, labels and the entire table.
		/// Each entry reads a distinct field, so the three entries never share a command object.
		/// </summary>
		public ICommand PivotTableActionsSelectGroup { get { return pivotTableActionsSelectGroup.Value; } }
		public ICommand SelectValuesPivotTable { get { return selectValuesPivotTable.Value; } }
		public ICommand SelectLabelsPivotTable { get { return selectLabelsPivotTable.Value; } }
		public ICommand SelectEntirePivotTable { get { return selectEntirePivotTable.Value; } }
		public ICommand MovePivotTable { get { return movePivotTable.Value; } }
		/// <summary>
		/// The calculation group is followed by four entries, PivotTableCalculatedField through
		/// PivotTableListFormulas, in that order.
		/// </summary>
		public ICommand PivotTableCalculationFieldsItemsSetsGroup { get { return pivotTableCalculationFieldsItemsSetsGroup.Value; } }
		public ICommand PivotTableCalculatedField { get { return pivotTableCalculatedField.Value; } }
		public ICommand PivotTableCalculatedItem { get { return pivotTableCalculatedItem.Value; } }
		public ICommand PivotTableCalculatedItemSolveOrder { get { return pivotTableCalculatedItemSolveOrder.Value; } }
		public ICommand PivotTableListFormulas { get { return pivotTableListFormulas.Value; } }
		/// <summary>
		/// These two properties sit between the calculation entries and the layout groups and
		/// belong to neither group. They return their own fields' values directly.
		/// </summary>
		public ICommand FieldListPanelPivotTable { get { return fieldListPanelPivotTable.Value; } }
		public ICommand ShowPivotTableExpandCollapseButtons { get { return showPivotTableExpandCollapseButtons.Value; } }
		public ICommand ShowPivotTableFieldHeaders { get { return showPivotTableFieldHeaders.Value; } }
		/// <summary>
		/// The subtotals group is followed by exactly three options: no subtotals, subtotals at
		/// bottom and subtotals at top.
		/// </summary>
		public ICommand PivotTableLayoutSubtotalsGroup { get { return pivotTableLayoutSubtotalsGroup.Value; } }
		public ICommand PivotTableDoNotShowSubtotals { get { return pivotTableDoNotShowSubtotals.Value; } }
		public ICommand PivotTableShowAllSubtotalsAtBottom { get { return pivotTableShowAllSubtotalsAtBottom.Value; } }
		public ICommand PivotTableShowAllSubtotalsAtTop { get { return pivotTableShowAllSubtotalsAtTop.Value; } }
		/// <summary>
		/// The grand-totals group is followed by four options, which cover off, on for rows and
		/// columns, on for rows only and on for columns only.
		/// </summary>
		public ICommand PivotTableLayoutGrandTotalsGroup { get { return pivotTableLayoutGrandTotalsGroup.Value; } }
		public ICommand PivotTableGrandTotalsOffRowsColumns { get { return pivotTableGrandTotalsOffRowsColumns.Value; } }
		public ICommand PivotTableGrandTotalsOnRowsColumns { get { return pivotTableGrandTotalsOnRowsColumns.Value; } }
		public ICommand PivotTableGrandTotalsOnRowsOnly { get { return pivotTableGrandTotalsOnRowsOnly.Value; } }
		public ICommand PivotTableGrandTotalsOnColumnsOnly { get { return pivotTableGrandTotalsOnColumnsOnly.Value; } }
		/// <summary>
		/// The report-layout group is followed by three form entries (compact, outline, tabular)
		/// and then two label-repeat entries, five properties in all before the blank-rows group
		/// starts.
		/// </summary>
		public ICommand PivotTableLayoutReportLayoutGroup { get { return pivotTableLayoutReportLayoutGroup.Value; } }
		public ICommand PivotTableShowCompactForm { get { return pivotTableShowCompactForm.Value; } }
		public ICommand PivotTableShowOutlineForm { get { return pivotTableShowOutlineForm.Value; } }
		public ICommand PivotTableShowTabularForm { get { return pivotTableShowTabularForm.Value; } }
		public ICommand PivotTableRepeatAllItemLabels { get { return pivotTableRepeatAllItemLabels.Value; } }
		public ICommand PivotTableDoNotRepeatItemLabels { get { return pivotTableDoNotRepeatItemLabels.Value; } }
		/// <summary>
		/// The blank-rows group has two entries, for inserting and removing a blank line.
		/// </summary>
		public ICommand PivotTableLayoutBlankRowsGroup { get { return pivotTableLayoutBlankRowsGroup.Value; } }
		public ICommand PivotTableInsertBlankLineEachItem { get { return pivotTableInsertBlankLineEachItem.Value; } }
		public ICommand PivotTableRemoveBlankLineEachItem { get { return pivotTableRemoveBlankLineEachItem.Value; } }
		/// <summary>
		/// These four toggles resemble the header and banding toggles in the Table region, but they
		/// read different fields. Changing a Table command therefore leaves these pivot-table
		/// commands unchanged.
		/// </summary>
		public ICommand PivotTableToggleRowHeaders { get { return pivotTableToggleRowHeaders.Value; } }
		public ICommand PivotTableToggleColumnHeaders { get { return pivotTableToggleColumnHeaders.Value; } }
		public ICommand PivotTableToggleBandedRows { get { return pivotTableToggleBandedRows.Value; } }
		public ICommand PivotTableToggleBandedColumns { get { return pivotTableToggleBandedColumns.Value; } }
		/// <summary>
		/// PivotTableStyle reads its own field, separate from the one behind TableStyle in the
		/// Table region.
		/// </summary>
		public ICommand PivotTableStyle { get { return pivotTableStyle.Value; } }
		#endregion

		/// <summary>
		/// The status-bar properties sit inside the Public properties region but outside the Chart,
		/// Table and PivotTable regions. The this. qualifier they use has no effect, and the field
		/// is read exactly as in the getters above.
		/// </summary>
		public ICommand StatusBarAverage { get { return this.statusBarAverage.Value; } }
		public ICommand StatusBarCount { get { return this.statusBarCount.Value; } }
		public ICommand StatusBarNumericalCount { get { return this.statusBarNumericalCount.Value; } }
		public ICommand StatusBarMin { get { return this.statusBarMin.Value; } }
		public ICommand StatusBarMax { get { return this.statusBarMax.Value; } }
		public ICommand StatusBarSum { get { return this.statusBarSum.Value; } }
		/// <summary>
		/// The zoom slider and the zoom entry read two distinct fields, so each returns its own
		/// command object.
		/// </summary>
		public ICommand StatusBarZoomSlider { get { return this.statusBarZoomSlider.Value; } }
		public ICommand StatusBarZoom { get { return this.statusBarZoom.Value; } }
		#endregion
	}
}
