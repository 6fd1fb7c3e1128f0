/*
 * Acts as a dialog service that shows no dialog. ShowDialog expects a UITypeEditorValue whose
 * Content is the report diagram item. It creates a new control style, marks it as new with the
 * diagram factory, adds the style's diagram model to the report's components, stores the style as
 * the editor value and reports success.
 */
namespace DevExpress.Garsator.Reports.UserDesigner.Editors {
	using System.Windows;
	using DevExpress.DataAccess.UI.Wizard;
	using DevExpress.Diagram.Core;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.Native;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.DataAccess;
	using DevExpress.Garsator.DataAccess.Native;
	using DevExpress.Garsator.DataAccess.WaitForm;
	using DevExpress.Garsator.Diagram;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Grid;
	using DevExpress.Garsator.Reports.UserDesigner;
	using DevExpress.Garsator.Reports.UserDesigner.Native;
	using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension;
	using DevExpress.Garsator.Reports.UserDesigner.ReportWizard.Native;
	using DevExpress.Garsator.Reports.UserDesigner.Themes;
	using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
	using DevExpress.XtraReports.UI;
	using DevExpress.Garsator.DataAccess.DataSourceWizard;
	using DevExpress.XtraReports.Design;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.DataAccess.Sql;
	using DevExpress.Garsator.Utils.Internal;
	using DevExpress.XtraReports.Native;
	using DevExpress.DataAccess.Native.Sql;
	using DevExpress.Data.TreeListDataControllerSelectionHelpers;
	using DevExpress.Garsator.Reports.UserDesigner.Native.DataTransferObjects;

	public class StyleUITypeEditor: ICustomDialogService {
		public bool ShowDialog(string title, object viewModel) {
			// These casts throw InvalidCastException if the view model or its Content has any
			// other type.
			UITypeEditorValue model = (UITypeEditorValue)viewModel;
			XtraReportDiagramItem reportDiagramModel = (XtraReportDiagramItem)model.Content;
			XRControlStyle newStyle = new XRControlStyle();
			reportDiagramModel.Factory.MarkAsNew(newStyle);
			reportDiagramModel.Components.Add((XRComponentDiagramItemBase)reportDiagramModel.Factory.GetModel(newStyle));
			model.Value = newStyle;
			// With no user input, the caller always gets true and the freshly created style as its
			// value.
			return true;
		}
	}
}
