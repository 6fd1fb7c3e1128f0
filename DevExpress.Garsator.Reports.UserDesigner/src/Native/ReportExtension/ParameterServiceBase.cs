/*
 * A generic parameter service over a report-owned list. It keeps an observable list of IParameter,
 * built by expanding each stored parameter through GetActualParameters, and lets derived services
 * opt in to creating and adding parameters. Creating and adding are both gated by
 * CanCreateParameters: when it is false, CreateParameter returns null and AddParameter does
 * nothing. Adding converts the IParameter to the stored type, stores it through AddParameterCore,
 * then appends its expansion to the observable list.
 */
using DevExpress.Data;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Utils;
using DevExpress.Garsator.Reports.UserDesigner;
using DevExpress.Garsator.Reports.UserDesigner.Localization;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.Mvvm.Native;
using DevExpress.XtraReports.UI.CrossTab;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension {
    public abstract class ParameterServiceBase<T> : ImmutableObject, IParameterService
        where T : class, IParameter {

        /// <summary>
        /// The list exposed as Parameters. It is filled in the constructor and extended only by
        /// AddParameter, so it is not otherwise kept in step with the underlying list.
        /// </summary>
        readonly ObservableCollection<IParameter> parameters;
        readonly IList<T> parameterCollection;

        protected IEnumerable<T> AllParameters {
            get { return parameterCollection.GetAllParameters<T>(); }
        }
        public virtual string AddParameterString {
            get { return string.Empty; }
        }
        public virtual string CreateParameterString {
            get { return string.Empty; }
        }
        public virtual bool CanCreateParameters {
            get { return false; }
        }
        public IEnumerable<IParameter> Parameters {
            get { return parameters; }
        }

        protected ParameterServiceBase(IList<T> parameterCollection) {
            this.parameterCollection = parameterCollection;
            // GetActualParameters is virtual and is called here, before any derived constructor
            // body runs, so overrides must not rely on derived fields.
            this.parameters = new ObservableCollection<IParameter>(parameterCollection.SelectMany(GetActualParameters));
        }
        protected virtual IParameter CreateParameter(Type type) {
            return null;
        }
        IParameter IParameterService.CreateParameter(Type type) {
            if(!CanCreateParameters)
                return null;
            return CreateParameter(type);
        }

        protected virtual T ConvertToParameter(IParameter parameter) {
            return null;
        }
        void IParameterService.AddParameter(IParameter parameter) {
            if(!CanCreateParameters)
                return;
            var targetParameter = ConvertToParameter(parameter);
            if(targetParameter == null)
                throw new InvalidOperationException("targetParameter");
            AddParameterCore(targetParameter);
            var actualParameters = GetActualParameters(targetParameter);
            // Only the new parameter's expansion is appended, in the same way the constructor
            // filled the list.
            actualParameters.ForEach(p => parameters.Add(p));
        }
        protected virtual void AddParameterCore(T targetParameter) {
            parameterCollection.Add(targetParameter);
        }
        protected virtual IEnumerable<T> GetActualParameters(T targetParameter) {
            return targetParameter.Yield();
        }
    }

    /// <summary>
    /// Keeps the base defaults: CanCreateParameters is false, so this service only exposes the
    /// control's existing parameters.
    /// </summary>
    public class XRControlParameterService : ParameterServiceBase<XRControlParameter> {
        public XRControlParameterService(XRControlParameterCollection parameters)
            : base(parameters) {
        }
    }

    public abstract class WizardParameterServiceBase : ParameterServiceBase<Parameter> {
        protected abstract string CreateDefaultParameterName();
        public sealed override string AddParameterString {
            get { return ReportDesignerStringId.NewReportParameter.GetString(); }
        }
        public override string CreateParameterString {
            get { return ReportDesignerStringId.AddParameter.GetString(); }
        }
        public sealed override bool CanCreateParameters {
            get { return true; }
        }

        protected WizardParameterServiceBase(IList<Parameter> parameterCollection)
            : base(parameterCollection) {
        }
        protected sealed override IParameter CreateParameter(Type type) {
            // The WizardParameter constructor sets ParameterName from this service's Parameters.
            // The initializer then sets the inherited Name to the service's default name, so the
            // two names come from different sources.
            return new WizardParameter(this) { Type = type, Name = CreateDefaultParameterName() };
        }
        protected sealed override Parameter ConvertToParameter(IParameter parameter) {
            var wizardParameter = parameter as WizardParameter;
            // A WizardParameter is converted by copying its settings into a new Parameter;
            // anything else goes to CreateReportParameter.
            return wizardParameter?.ToReportParameter() ?? CreateReportParameter(parameter);
        }
        protected override IEnumerable<Parameter> GetActualParameters(Parameter targetParameter) {
            return targetParameter.ActualParameters().Cast<Parameter>();
        }
        /// <summary>
        /// An existing Parameter is returned as is, so that same instance gets stored. Any other
        /// IParameter yields a new Parameter with only Name, Type and Value copied.
        /// </summary>
        static Parameter CreateReportParameter(IParameter parameter) {
            var reportParameter = parameter as Parameter;
            if(reportParameter != null)
                return reportParameter;
            return new Parameter {
                Name = parameter.Name,
                Type = parameter.Type,
                Value = parameter.Value
            };
        }
    }
}
