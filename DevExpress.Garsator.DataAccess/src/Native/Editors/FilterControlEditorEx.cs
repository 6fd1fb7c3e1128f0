/*
 * Extends the filter editor so an operand can be switched among a report parameter, a data
 * property and a raw value, driven by the tri-state OperandTypeButtonState (true, false, null).
 * The list of pickable parameters, ParametersColumn, is rebuilt from ParameterService when the
 * service, SelectedParameter or UseCascadeParameters changes and on Loaded; each entry carries
 * ReportParameterClickCommand, which swaps in an OperandParameter. A shared Locker keeps
 * SetUpEditorData, which mirrors the current Operator into the button state, from triggering
 * OnOperandTypeButtonStateChanged and rewriting the operand it just read. FilterColumnWithCommand
 * bundles a column, its parameter and the click command for templates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraReports.Parameters;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class FilterControlEditorEx : FilterControlEditor {
		public static readonly DependencyProperty ParameterServiceProperty;
		public static readonly DependencyProperty OperandTypeButtonStateProperty;
		public static readonly DependencyProperty SelectedParameterProperty;
		public static readonly DependencyProperty UseCascadeParametersProperty;
		protected static readonly DependencyPropertyKey ParametersColumnPropertyKey;
		public static readonly DependencyProperty ParametersColumnProperty;
		public static readonly DependencyProperty ParametersColumnTemplateProperty;
		readonly Locker locker = new Locker();
		readonly ICommand reportParameterClickCommand;
		static FilterControlEditorEx() {
			DependencyPropertyRegistrator<FilterControlEditorEx>.New()
				.Register(d => d.ParameterService, out ParameterServiceProperty, (IParameterService)null, d => {
					d.UpdateParametersColumn();
				})
				.RegisterReadOnly(d => d.ParametersColumn, out ParametersColumnPropertyKey, out ParametersColumnProperty, (ObservableCollection<FilterColumnWithCommand>)null)
				.Register(d => d.ParametersColumnTemplate, out ParametersColumnTemplateProperty, default(DataTemplate))
				.Register(d => d.OperandTypeButtonState, out OperandTypeButtonStateProperty, default(bool?), (d, e)=> d.OnOperandTypeButtonStateChanged(e))
				.Register(d => d.SelectedParameter, out SelectedParameterProperty, default(Parameter) , d => d.UpdateParametersColumn())
				.Register(d => d.UseCascadeParameters, out UseCascadeParametersProperty, false, d => d.UpdateParametersColumn())
				.OverrideDefaultStyleKey();
		}
		public FilterControlEditorEx() {
			Loaded += (s, e) => UpdateParametersColumn();
			// The command argument is cast to IFilterParameter to read its name, so it expects the
			// parameters stored in ParametersColumn entries.
			reportParameterClickCommand = DelegateCommandFactory.Create<IParameter>(parameter => ResetOperator(new OperandParameter(((IFilterParameter)parameter).Name)), false);
		}
		public virtual ICommand ReportParameterClickCommand {
			get {
				return reportParameterClickCommand;
			}
		}
		public Parameter SelectedParameter {
			get {
				return (Parameter)GetValue(SelectedParameterProperty);
			}
			set {
				SetValue(SelectedParameterProperty, value);
			}
		}
		public DataTemplate ParametersColumnTemplate {
			get {
				return (DataTemplate)GetValue(ParametersColumnTemplateProperty);
			}
			set {
				SetValue(ParametersColumnTemplateProperty, value);
			}
		}
		public bool UseCascadeParameters {
			get {
				return (bool)GetValue(UseCascadeParametersProperty);
			}
			set {
				SetValue(UseCascadeParametersProperty, value);
			}
		}
		public ObservableCollection<FilterColumnWithCommand> ParametersColumn {
			get {
				return (ObservableCollection<FilterColumnWithCommand>)GetValue(ParametersColumnProperty);
			}
			private set {
				SetValue(ParametersColumnPropertyKey, value);
			}
		}
		public IParameterService ParameterService {
			get {
				return (IParameterService)GetValue(ParameterServiceProperty);
			}
			set {
				SetValue(ParameterServiceProperty, value);
			}
		}
		public bool? OperandTypeButtonState {
			get {
				return (bool?)GetValue(OperandTypeButtonStateProperty);
			}
			set {
				SetValue(OperandTypeButtonStateProperty, value);
			}
		}
		/// <summary>
		/// Left empty so the base editor's handling does nothing; operand changes in this class go
		/// through OnOperandTypeButtonStateChanged and ResetOperator.
		/// </summary>
		protected override void ResetEditorData(Type columnType, object currentValue) {
		}
		protected override void ChangeOperandType() {
		}
		protected override void SetUpEditorData() {
			locker.DoLockedAction(() => {
				// The branch order maps operands to button states: a parameter gives true, a
				// property gives false, and anything else is read as an OperandValue and shown as
				// a raw value with null.
				if(Operator is OperandParameter) {
					OperandTypeButtonState = true;
					ResetData(((OperandParameter)Operator).ParameterName, false);
				}
				else if(Operator is OperandProperty) {
					OperandTypeButtonState = false;
					ResetData(((OperandProperty)Operator).PropertyName, false);
				}
				else {
					OperandTypeButtonState = null;
					ResetData(((OperandValue)Operator).Value, true);
				}
			});
		}
		protected FilterColumnWithCommand CreateFilterColumnWithCommand(string caption, IParameter parameter, ICommand command) {
			// The caption doubles as FieldName, which ResetParametersOperator later reads back as
			// the parameter name.
			return new FilterColumnWithCommand(new FilterColumn { ColumnCaption = caption, FieldName = caption }, parameter, command);
		}
		protected void ResetOperator(CriteriaOperator newOperator) {
			// A negative Index means there is no operand slot to replace, so nothing changes.
			if(Index < 0) {
				return;
			}
			Node.ResetAdditionalOperand(newOperator, Index);
		}
		protected virtual void ResetParametersOperator(object oldValue) {
			// When there are no parameters, falls back based on the previous button state in
			// oldValue. Example: switching from raw value (null) to parameter with an empty list
			// lands on property (false); switching from property (false) lands on raw value
			// (null). The nested state change made here is ignored because the caller holds the
			// locker.
			if(ParametersColumn != null && ParametersColumn.Any()) {
				ResetOperator(new OperandParameter(ParametersColumn.First().FilterColumn.FieldName));
			}
			else if(oldValue == null) {
				OperandTypeButtonState = false;
				ResetPropertyOperator();
			}
			else {
				OperandTypeButtonState = null;
				ResetRawValueOperator();
			}
		}
		void OnOperandTypeButtonStateChanged(DependencyPropertyChangedEventArgs e) {
			locker.DoLockedActionIfNotLocked(() => {
				if(OperandTypeButtonState.HasValue) {
					if(OperandTypeButtonState.GetValueOrDefault()) {
						ResetParametersOperator(e.OldValue);
					}
					else {
						ResetPropertyOperator();
					}
				}
				else {
					ResetRawValueOperator();
				}
			});
		}
		protected void ResetRawValueOperator() {
			ResetOperator(new OperandValue(null));
			// The editor data is cleared as well, so the shown value matches the null operand
			// before the content is redrawn.
			ResetData(null, true);
			RefreshContent();
		}
		protected void ResetPropertyOperator() {
			// With yields null when FilterColumns is null, and FirstOrDefault yields null when it
			// is empty; either way the property name becomes an empty string.
			var column = Node.Owner.FilterColumns.With(x => x.FirstOrDefault());
			ResetOperator(new OperandProperty(column == null ? string.Empty : column.FieldName));
		}
		protected virtual void UpdateParametersColumn() {
			if(ParameterService != null) {
				// A new collection replaces the old one each time instead of being cleared, and
				// nothing is rebuilt while ParameterService is null, so the previous list stays.
				SetValue(ParametersColumnPropertyKey, new ObservableCollection<FilterColumnWithCommand>());
				var parameters = ParametersHelper.GetSupportedParameters(ParameterService.Parameters);
				// With cascading, only parameters before SelectedParameter, compared by identity,
				// are offered. Example: A, B, C with B selected gives A only; if the selected one
				// is absent, all three appear.
				var filteredParameters = UseCascadeParameters ? parameters.TakeWhile(x => x != SelectedParameter) : parameters;
				foreach(var parameter in filteredParameters) {
					ParametersColumn.Add(CreateFilterColumnWithCommand(((IFilterParameter)parameter).Name, parameter, ReportParameterClickCommand));
                }
			}
		}
	}
	public class FilterColumnWithCommand {
		private readonly FilterColumn filterColumn;
		private readonly ICommand parameterClickCommand;
		private readonly IParameter parameter;
		public FilterColumn FilterColumn {
			get { return filterColumn; }
		}
		public ICommand FilterColumnCommand {
			get { return parameterClickCommand; }
		}
		public IParameter Parameter {
			get { return parameter; }
		}
		public FilterColumnWithCommand(FilterColumn filterColumn, IParameter parameter, ICommand parameterClickCommand) {
			this.filterColumn = filterColumn;
			this.parameterClickCommand = parameterClickCommand;
			this.parameter = parameter;
		}
	}
}
