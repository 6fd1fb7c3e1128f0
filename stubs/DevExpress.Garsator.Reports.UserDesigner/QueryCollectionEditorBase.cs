// Stand-in for the report designer's base editor of a data source's query collection (absent framework); it works on the part's own report model, so it builds with the part.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
namespace DevExpress.Garsator.Reports.UserDesigner.Editors {
    public abstract class QueryCollectionEditorBase : Control {
        protected ReportDesignerParameterService reportDesignerParameterService;
        public XtraReportDiagramItem ReportModel { get; set; }
        public ObservableCollection<EntryBase> ServicesRegistry { get; set; }
        public IDiagramItem SelectedItem { get; set; }
        protected object EditableCollectionModel { get; }
        protected abstract IAddRemoveActions GetAddRemoveActions();
        protected virtual void RaiseComponentChanged() { }
        protected virtual void OnReportModelChanged(DependencyPropertyChangedEventArgs e) { }
        protected virtual void ApplyValidationLogic() { }
        protected virtual void AddItem(object item) { }
        protected virtual void EditQuery() { }
        protected virtual void ValidateQueryName(GridCellValidationEventArgs args) { }
        protected virtual void UpdateDataSources() { }
        protected void DoWithDataSourceWizardService(Action<IDialogService> action) { }
    }
}
