/*
 * Serves as the base for a filter-string editor control that keeps a criteria string, EditValue,
 * and a parsed CriteriaOperator, FilterCriteria, in step. EditValue binds two-way by default and
 * is also bound two-way to the FilterString of a FilterBehavior built in the constructor, whose
 * FilteringContext is published as FilterContext. Setting FilterCriteria writes its string form
 * back to EditValue; ValidateAndSet goes the other way, parsing EditValue and keeping the result
 * only if it validates against PropertyList. The editor also attaches itself through the inherited
 * Editor property so elements inside its tree can reach it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using DevExpress.Mvvm.UI;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.FilteringUI;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraReports.Parameters;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public abstract class FilterStringUITypeEditorBase : Control {
		public static readonly DependencyProperty EditValueProperty;
		public static readonly DependencyProperty FilterCriteriaProperty;
		public static readonly DependencyProperty ShowOperandTypeIconProperty;
		public static readonly DependencyProperty ParameterServiceProperty;
		public static readonly DependencyProperty SelectedParameterProperty;
		public static readonly DependencyProperty ShowGroupCommandsIconProperty;
		public static readonly DependencyProperty EditorProperty;
		public static readonly DependencyProperty UseCascadeParametersProperty;
		public static readonly DependencyProperty HiddenPropertiesProperty;
		protected static readonly DependencyPropertyKey HiddenPropertiesPropertyKey;
		public static readonly DependencyProperty FilterContextProperty;
		static readonly DependencyPropertyKey FilterContextPropertyKey;
		static FilterStringUITypeEditorBase() {
			DependencyPropertyRegistrator<FilterStringUITypeEditorBase>.New()
				.Register(d => d.EditValue, out EditValueProperty, default(string), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(d => d.FilterCriteria, out FilterCriteriaProperty, default(CriteriaOperator), d => d.OnFilterCriteriaChanged())
				.Register(d => d.ShowOperandTypeIcon, out ShowOperandTypeIconProperty, true)
				.Register(d => d.ShowGroupCommandsIcon, out ShowGroupCommandsIconProperty, false)
				.Register(d => d.UseCascadeParameters, out UseCascadeParametersProperty, false)
				.Register(d => d.ParameterService, out ParameterServiceProperty, (IParameterService)null)
				.Register(d => d.SelectedParameter, out SelectedParameterProperty, (Parameter)null)
				.RegisterReadOnly(d => d.HiddenProperties, out HiddenPropertiesPropertyKey, out HiddenPropertiesProperty, (List<string>)null, d => { })
				.RegisterAttached((DependencyObject d) => GetEditor(d), out EditorProperty, (FilterStringUITypeEditorBase)null, FrameworkPropertyMetadataOptions.Inherits)
				.RegisterReadOnly(d => d.FilterContext, out FilterContextPropertyKey, out FilterContextProperty, (FilteringUIContext)null)
				.OverrideDefaultStyleKey();
		}
		protected List<IBoundProperty> PropertyList {
			get { return propertyList; }
		}
		public IEnumerable<IParameter> Parameters {
			get { return ParametersHelper.GetSupportedParameters(ParameterService?.Parameters); }
		}
		readonly Locker locker = new Locker();
		readonly List<IBoundProperty> propertyList = new List<IBoundProperty>();
		protected FilterStringUITypeEditorBase() {
			// CreateFilterBehavior is virtual and runs here, before any derived constructor body,
			// so an override must not depend on state the derived class sets up.
			FilterBehavior = CreateFilterBehavior();
			locker = new Locker();
			propertyList = new List<IBoundProperty>();
			// Editor is registered with Inherits, so setting it on the control itself lets every
			// descendant find this instance through GetEditor.
			SetEditor(this, this);
			FilterContext = FilterBehavior.FilteringContext;
			// The two-way binding keeps FilterBehavior's FilterString and EditValue equal in both
			// directions without further code here.
			BindingOperations.SetBinding(FilterBehavior, FilterBehavior.FilterStringProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay });
		}
		protected virtual FilterBehavior CreateFilterBehavior() {
			return new FilterBehavior();
		}
		public static FilterStringUITypeEditorBase GetEditor(DependencyObject d) {
			return (FilterStringUITypeEditorBase)d.GetValue(EditorProperty);
		}
		public static void SetEditor(DependencyObject d, FilterStringUITypeEditorBase v) {
			d.SetValue(EditorProperty, v);
		}
		protected FilterBehavior FilterBehavior { get; }
		public string EditValue {
			get { return (string)GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public List<string> HiddenProperties {
			get { return (List<string>)GetValue(HiddenPropertiesProperty); }
			private set { SetValue(HiddenPropertiesPropertyKey, value); }
		}
		public bool ShowOperandTypeIcon {
			get { return (bool)GetValue(ShowOperandTypeIconProperty); }
			set { SetValue(ShowOperandTypeIconProperty, value); }
		}
		public bool ShowGroupCommandsIcon {
			get { return (bool)GetValue(ShowGroupCommandsIconProperty); }
			set { SetValue(ShowGroupCommandsIconProperty, value); }
		}
		public bool UseCascadeParameters {
			get { return (bool)GetValue(UseCascadeParametersProperty); }
			set { SetValue(UseCascadeParametersProperty, value); }
		}
		public IParameterService ParameterService {
			get { return (IParameterService)GetValue(ParameterServiceProperty); }
			set { SetValue(ParameterServiceProperty, value); }
		}
		public Parameter SelectedParameter {
			get { return (Parameter)GetValue(SelectedParameterProperty); }
			set { SetValue(SelectedParameterProperty, value); }
		}
		public CriteriaOperator FilterCriteria {
			get { return (CriteriaOperator)GetValue(FilterCriteriaProperty); }
			set { SetValue(FilterCriteriaProperty, value); }
		}
		public FilteringUIContext FilterContext {
			get { return (FilteringUIContext)GetValue(FilterContextProperty); }
			private set { SetValue(FilterContextPropertyKey, value); }
		}
		void OnFilterCriteriaChanged() {
			// Runs under the locker, so a ValidateAndSet entered while EditValue is being
			// rewritten is skipped and does not re-parse.
			locker.DoLockedAction(() => EditValue = CriteriaOperator.ToString(FilterCriteria));
		}
		ErrorsEvaluatorCriteriaValidator criteriaValidator;
		/// <summary>
		/// Relies on criteriaValidator, which only ValidateAndSet creates, so it must run after
		/// that method has built one; true means the validator reported no errors.
		/// </summary>
		protected bool IsFilterCriteriaValid(CriteriaOperator filterCriteria) {
			criteriaValidator.Validate(filterCriteria);
			return criteriaValidator.Count == 0;
		}
		protected void ValidateAndSet() {
			// With an empty PropertyList nothing is parsed or validated, and FilterCriteria stays
			// as it was.
			if(propertyList.Any()) {
				// A fresh validator is built on each call so it checks against the current
				// property list.
				criteriaValidator = new ErrorsEvaluatorCriteriaValidator(propertyList);
				locker.DoLockedActionIfNotLocked(() => {
					// Assigning FilterCriteria triggers OnFilterCriteriaChanged, which writes the
					// parsed criteria's string form back to EditValue; an invalid parse is then
					// replaced by null.
					FilterCriteria = CriteriaOperator.Parse(EditValue);
					if(!IsFilterCriteriaValid(FilterCriteria)) {
						FilterCriteria = null;
					}
				});
			}
		}
	}
}
