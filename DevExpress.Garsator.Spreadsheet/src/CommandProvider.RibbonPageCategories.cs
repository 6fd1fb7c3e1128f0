/*
 * Refreshes the contextual ribbon page categories for chart, picture, drawing, table and pivot
 * table tools. It asks each of five lazily held command groups to update its category, skipping
 * any group not yet created.
 */
using System;
using System.Windows;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.UI;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Core.Commands;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.Garsator.Bars;
using DevExpress.XtraSpreadsheet;
using DevExpress.Printing.Commands;
using DevExpress.Office.Commands;
using DevExpress.Vsto.Excel;
using DevExpress.XtraSpreadsheet.Commands.Internal;
using DevExpress.XtraSpreadsheet.Printing.Commands;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.Menu.Internal;
using DevExpress.Garsator.Ribbon.Customization;
namespace DevExpress.Garsator.Spreadsheet {
	public partial class CommandProvider : Mvvm.ViewModelBase, IDisposable {
		/// <summary>
		/// Reading IsValueCreated before Value means a refresh never forces a group to be built. A
		/// group created later has had none of the earlier refreshes applied.
		/// </summary>
		void UpdateRibbonPageCategoriesState() {
			if(chartToolsCommandGroup.IsValueCreated)
				chartToolsCommandGroup.Value.UpdateRibbonPageCategoryState();
			if(pictureToolsCommandGroup.IsValueCreated)
				pictureToolsCommandGroup.Value.UpdateRibbonPageCategoryState();
			if(drawingToolsCommandGroup.IsValueCreated)
				drawingToolsCommandGroup.Value.UpdateRibbonPageCategoryState();
			if(tableToolsCommandGroup.IsValueCreated)
				tableToolsCommandGroup.Value.UpdateRibbonPageCategoryState();
			if(pivotTableToolsCommandGroup.IsValueCreated)
				pivotTableToolsCommandGroup.Value.UpdateRibbonPageCategoryState();
		}
	}
}
