/*
 * View model handed to the report parameter editor dialog. The constructor captures the edited
 * parameter and its type, the parameter service, and a list of the service's parameters filtered
 * by ParametersHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Filtering;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.UI.Native.Wizard.Services;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ParameterEditorViewModel : ImmutableObject {
		public ParameterEditorViewModel(IParameterService parameterService, IParameter parameter) {
			// The parameter is dereferenced here, so a null parameter throws before any property
			// is assigned.
			ParameterType = parameter.Type;
			ParameterService = parameterService;
			// The service may be null; then null is passed on.
			ReportParameters = ParametersHelper.GetSupportedParameters(parameterService?.Parameters).ToList();
			Parameter = parameter;
		}
		public IParameter Parameter { get; private set; }
		public Type ParameterType { get; private set; }
		public ICollection<IParameter> ReportParameters { get; private set; }
		public IParameterService ParameterService { get; private set; }
	}
}
