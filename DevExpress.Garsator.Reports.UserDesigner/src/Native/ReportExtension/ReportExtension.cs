/*
 * Concrete parameter services for the report wizard and the report designer, plus the editable
 * parameter that wizard-style services create. The wizard service works on the new report's
 * Parameters and names parameters from the existing ones. The designer service names parameters
 * through the designer host and adds each one as a diagram item, either inside a supplied
 * transaction or in its own diagram transaction. WizardParameter holds a separately edited
 * ParameterName, validates it through IDataErrorInfo against the owning service, and becomes a
 * plain Parameter through ToReportParameter.
 */
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
using DevExpress.Garsator.Reports.UserDesigner.ReportWizard;
using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Mvvm.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Garsator.DataAccess.Native;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraReports.Parameters;
using DevExpress.Data;
using DevExpress.XtraPrinting.Drawing;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Garsator.Printing.Native;
using System.Linq;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraPrinting.Native;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension {
    public class ReportWizardParameterService : WizardParameterServiceBase {
        public ReportWizardParameterService(IWizardReportProvider reportProvider)
            : base(reportProvider.NewReport.Parameters) {
        }
        protected override string CreateDefaultParameterName() {
            // The name is derived from the prefix "parameter" and the names in AllParameters.
            return AllParameters.GetNewName("parameter");
        }
    }

    public class ReportDesignerParameterService : WizardParameterServiceBase {
        /// <summary>
        /// One shared instance, passed to the designer host whenever a valid parameter name is
        /// requested.
        /// </summary>
        static readonly Parameter parameterStub = new Parameter();
        readonly ITransaction rootTransaction;
        /// <summary>
        /// A delegate over the constructor's model; DesignerHost reads through it on every access.
        /// </summary>
        Func<XtraReportDiagramItem> GetReportModel { get; }
        IReportDesignerHost DesignerHost { get { return GetReportModel().DesignerHost; } }

        public ReportDesignerParameterService(XtraReportDiagramItem reportModel)
            : base(reportModel.XRObject.Parameters) {
            GetReportModel = () => reportModel;
        }

        public ReportDesignerParameterService(XtraReportDiagramItem reportModel, ITransaction transaction)
            : this(reportModel) {
            this.rootTransaction = transaction;
        }
        protected sealed override string CreateDefaultParameterName() {
            return DesignerHost.CreateValidName(parameterStub);
        }
        /// <summary>
        /// Unlike the base, this does not add to the report's Parameters directly. Instead, the
        /// parameter's diagram item from the model factory is added to the report model through
        /// AddRemoveDiagramItemActions. This happens inside rootTransaction when one is set,
        /// otherwise inside a new Diagram.Execute call.
        /// </summary>
        protected sealed override void AddParameterCore(Parameter parameter) {
            var reportModel = GetReportModel();
            var parameterDiagramItem = (XRDiagramItem)reportModel.Factory.GetModel(parameter);
            if(rootTransaction != null) {
                AddRemoveDiagramItemActions.AddItem(rootTransaction, parameterDiagramItem, reportModel);
            }
            else {
                GetReportModel().Diagram.Execute(t => {
                    AddRemoveDiagramItemActions.AddItem(t, parameterDiagramItem, reportModel);
                });
            }
        }
    }

    class WizardParameter : Parameter, IDataErrorInfo, IParameter, IFilterParameter {
        /// <summary>
        /// The name of the ParameterName property; the IDataErrorInfo indexer validates only that
        /// property.
        /// </summary>
        static readonly string namePropertyName = ExpressionHelper.GetPropertyName<WizardParameter, string>(x => x.ParameterName);
        readonly IParameterService parameterService;

        public WizardParameter(IParameterService parameterService) {
            this.parameterService = parameterService;
            ParameterName = parameterService.Parameters.GetNewName("parameter");
        }

        /// <summary>
        /// DateTime parameters default to SqlDateTime.MinValue, the earliest value a SQL datetime
        /// can hold, instead of the base default. Other types keep the base default.
        /// </summary>
        internal override object DefaultValue {
            get {
                return Type == typeof(DateTime) ? SqlDateTime.MinValue.Value : base.DefaultValue;
            }
        }

        /// <summary>
        /// Shown as Name in the property grid but kept separate from the inherited Name; validation
        /// and ToReportParameter both use this one.
        /// </summary>
        [System.ComponentModel.Category("Design")]
        [System.ComponentModel.DisplayName("Name")]
        public string ParameterName { get; set; }
        /// <summary>
        /// Hidden from the property grid; ToReportParameter moves it to the resulting Parameter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override ValueSourceSettings ValueSourceSettings { get; set; }

        string IDataErrorInfo.this[string columnName] {
            get { return columnName == namePropertyName? Validate() : string.Empty; }
        }
        string IDataErrorInfo.Error {
            get { return null; }
        }

        /// <summary>
        /// Returns an empty string when the name is valid. Uniqueness against every service
        /// parameter's Name is checked first, so a duplicate is reported even if its characters are
        /// also invalid.
        /// </summary>
        public string Validate() {
            string validateResult = string.Empty;
            if(parameterService.Parameters.Any(x => x.Name == ParameterName))
                validateResult = "Parameter name should be unique";
            else if(ParametersHelper.HasWrongCharacters(ParameterName))
                validateResult = "Invalid parameter name";
            return validateResult;
        }

        string IFilterParameter.Name {
            get { return ParameterName; }
        }
        public Parameter ToReportParameter() {
            var result = new Parameter {
                Name = ParameterName,
                Description = base.Description,
                Type = this.Type,
                ValueSourceSettings = this.ValueSourceSettings,
                SelectAllValues = base.SelectAllValues,
                MultiValue = base.MultiValue,
                Visible = base.Visible,
                AllowNull = base.AllowNull,
                Value = base.Value,
                Tag = base.Tag
            };
            // The settings object goes to the result and is dropped here, so only one parameter
            // owns it. A second call therefore produces a Parameter with null settings.
            this.ValueSourceSettings = null;
            return result;
        }
    }
}
