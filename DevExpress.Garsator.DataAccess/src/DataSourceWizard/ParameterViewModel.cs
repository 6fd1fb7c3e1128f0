/*
 * Editable view of an IParameter used in the data source wizard. Name, Type, Value, IsExpression
 * and ParameterResultType depend on one another. Their change handlers, found by the POCO naming
 * convention, adjust the related properties. The three main handlers share one locker, so
 * properties set inside a handler do not start nested handlers. Of these values, only Value is
 * written back to the wrapped parameter. Errors reach the editors through IDataErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.DataAccess;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.XtraEditors.Filtering;
using ParametersHelper = DevExpress.Garsator.DataAccess.Native.ParametersHelper;
using ViewModelSource = DevExpress.Mvvm.POCO.ViewModelSource;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	[POCOViewModel]
	public class ParameterViewModel : IParameter, IFilterParameter, IDataErrorInfo {
		/// <summary>
		/// Shared by OnTypeChanged, OnValueChanged and OnIsExpressionChanged. The unguarded
		/// OnParameterResultTypeChanged therefore still cascades into OnTypeChanged when it sets
		/// Type.
		/// </summary>
		readonly Locker locker = new Locker();
		readonly IParameter parameter;
		readonly IEnumerable<IParameter> sourceParameters;
		/// <summary>
		/// Fixed parameters skip the name-character check in validation.
		/// </summary>
		readonly bool fixedParameter;

		public static ParameterViewModel Create(IParameter parameter, IEnumerable<IParameter> sourceParameters) {
			return Create(parameter, sourceParameters, false);
		}
		public static ParameterViewModel Create(IParameter parameter, IEnumerable<IParameter> sourceParameters, bool fixedParameter) {
			return ViewModelSource.Create(() => new ParameterViewModel(parameter, sourceParameters, fixedParameter));
		}
		public bool IsFixedParameter { get { return fixedParameter; } }

		public virtual string Name { get; set; }
		public virtual Type Type { get; set; }
		protected void OnTypeChanged() {
			// In expression mode only the expression's result type follows Type. Otherwise the
			// value is converted to the new type. The locker is held here, so the new Value does
			// not pass through OnValueChanged.
			locker.DoLockedActionIfNotLocked(() => {
				if(IsExpression) {
					Expression value = (Expression) Value;
					value.ResultType = Type;
				} else {
					object convertedValue;
					ParametersHelper.TryConvertValue(Value, Type, out convertedValue);
					Value = convertedValue;
				}
			});
		}
		public virtual Type ParameterResultType { get; set; }
		protected void OnParameterResultTypeChanged() {
			// When the parameter holds an expression, only that expression's result type changes.
			// Otherwise Type is set, which converts Value through OnTypeChanged.
			if(Type == typeof(Expression))
				((Expression) Value).ResultType = ParameterResultType;
			else
				Type = ParameterResultType;
		}
		public virtual object Value { get; set; }
		protected void OnValueChanged() {
			locker.DoLockedActionIfNotLocked(() => {
				// An Expression assigned outside expression mode only sets the flag; the locker
				// keeps OnIsExpressionChanged from running. A null value becomes the default of
				// Type.
				if(Value is Expression && !IsExpression) {
					IsExpression = true;
				} else
					if(ParametersHelper.IsNull(Value))
						Value = ParametersHelper.GetDefaultValue(Type);
					else
						if(IsExpression) {
							// Plain text typed in expression mode is wrapped as an expression. Its
							// result type is ParameterResultType when Type is already Expression,
							// otherwise Type.
							Value = new Expression(ParametersHelper.IsNull(Value) ? String.Empty : Value.ToString(), Type == typeof(Expression) ? ParameterResultType : Type);
						} else {
							object convertedForEditorValue;
							// For example, with Type int, "5" becomes 5 only if the conversion
							// succeeds. Otherwise the raw value stays for validation to report.
							if(ParametersHelper.TryConvertValue(Value, Type, out convertedForEditorValue))
								Value = convertedForEditorValue;
						}
				// Every branch ends here, so the wrapped parameter receives the final adjusted
				// value.
				parameter.Value = Value;
			});
		}
		protected ParameterViewModel(IParameter parameter, IEnumerable<IParameter> sourceParameters, bool fixedParameter) {
			Guard.ArgumentNotNull(parameter, "parameter");
			this.parameter = parameter;
			this.sourceParameters = sourceParameters;
			this.fixedParameter = fixedParameter;
			Name = parameter.Name;
			Type = parameter.Type;
			Value = parameter.Value;
			// Reads the result type from the expression held in Value, so a parameter of type
			// Expression is expected to hold an Expression value.
			ParameterResultType = parameter.Type == typeof(Expression) ? ((Expression) Value).ResultType : parameter.Type;
		}

		public virtual bool IsExpression { get; set; }
		protected void OnIsExpressionChanged() {
			locker.DoLockedActionIfNotLocked(() => {
				if(IsExpression) {
					// Switching on quotes the current value: 5 becomes expression text '5' with
					// the old Type as result type. Value is set before Type for that reason.
					Value = new Expression(ParametersHelper.IsNull(Value) ? String.Empty : "'" + Value.ToString() + "'", Type);
					Type = typeof(Expression);
				} else {
					// Switching off evaluates the expression against the source parameters and
					// converts the result to its result type.
					Expression expression = (Expression) Value;
					object result = null;
					try {
						result = ParametersEvaluator.EvaluateExpression(expression, GetSourceParameters());
						ParametersHelper.TryConvertValue(result, expression.ResultType, out result);
					} catch(Exception) {
					}
					Value = result ?? ParametersHelper.GetDefaultValue(expression.ResultType);
					Type = expression.ResultType;
				}
			});
		}

		string IDataErrorInfo.Error { get { return null; } }
		/// <summary>
		/// Only Value and Name are validated. An empty string means no error.
		/// </summary>
		string IDataErrorInfo.this[string columnName] {
			get {
				if(columnName == valuePropertyName)
					return ValidateValue();
				if(columnName == namePropertyName && !IsFixedParameter && ParametersHelper.HasWrongCharacters(Name))
					return "Invalid parameter name";
				return String.Empty;
			}
		}

		string ValidateValue() {
			string error;
			// Expression values are checked as expressions; other values are checked for
			// convertibility to Type. The converted value is discarded and only the error text is
			// kept.
			if(IsExpression && Value is Expression)
				ParametersHelper.ValidateExpression((Expression) Value, out error);
			else {
				object convertedValue;
				ParametersHelper.TryConvertValue(Value, Type, out convertedValue, out error);
			}
			return error;
		}

		IEnumerable<IParameter> GetSourceParameters() {
			return sourceParameters ?? Enumerable.Empty<IParameter>();
		}

		/// <summary>
		/// Taken from lambdas so the names used in the IDataErrorInfo indexer stay in step with the
		/// property names.
		/// </summary>
		static readonly string valuePropertyName = ExpressionHelper.GetPropertyName<ParameterViewModel, object>(x => x.Value);
		static readonly string namePropertyName = ExpressionHelper.GetPropertyName<ParameterViewModel, string>(x => x.Name);
	}
}
