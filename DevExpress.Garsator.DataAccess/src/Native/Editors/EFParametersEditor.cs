/*
 * A templated control around a parameters grid. It connects a parameters view model to dialog
 * services for creating external parameters and for editing expressions, and it reports changes to
 * parameter names as a routed event. The static constructor registers the dependency properties,
 * including two service-template properties that each yield an accessor delegate. The protected
 * DoWith methods call those accessors, and the view factory methods pass them into the
 * property-grid and expression-editor views. The two commands hand the grid record and these
 * factories to the view model, which builds the views when it needs them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.DataAccess.Native.ParametersGrid;
using DevExpress.DataAccess.UI;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Utils;
using ExpressionEditorContextHelper = DevExpress.Garsator.ExpressionEditor.ExpressionEditorContextHelper;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	[TemplatePart(Name = PART_GridControl, Type = typeof(GridControl))]
	public class EFParametersEditor : Control {
		/// <summary>
		/// A GridControl with this name must be in the template, otherwise no rename events are
		/// raised.
		/// </summary>
		const string PART_GridControl = "PART_GridControl";
		public static readonly DependencyProperty ViewModelProperty;
		public static readonly DependencyProperty UseLegacyExpressionEditorProperty;
		public static readonly DependencyProperty EditorProperty;
		/// <summary>
		/// Write key of the read-only attached Editor property; only code holding it, here
		/// SetEditor, can assign the value.
		/// </summary>
		static readonly DependencyPropertyKey EditorPropertyKey;
		public static readonly DependencyProperty ExternalParameterEditorDialogServiceTemplateProperty;
		static readonly Action<EFParametersEditor, Action<IDialogService>> externalParameterEditorDialogServiceAccessor;
		public static readonly DependencyProperty ExpressionEditorDialogServiceTemplateProperty;
		static readonly Action<EFParametersEditor, Action<IDialogService>> expressionEditorDialogServiceAccessor;

		static EFParametersEditor() {
			// Direct routing means only handlers attached to this control itself receive
			// RenameParameter.
			RenameParameterEvent = EventManager.RegisterRoutedEvent("RenameParameter", RoutingStrategy.Direct, typeof(RenameParameterEventHandler), typeof(EFParametersEditor));
			// Registrations are chained: the inner registrator adds ViewModel,
			// UseLegacyExpressionEditor and the inheritable Editor property, then each
			// RegisterServiceTemplateProperty call adds a template property plus its accessor
			// delegate, and finally the default style key is overridden.
			ServiceTemplatePropertyRegistrator.RegisterServiceTemplateProperty<EFParametersEditor, IDialogService>(
				ServiceTemplatePropertyRegistrator.RegisterServiceTemplateProperty<EFParametersEditor, IDialogService>(
					DependencyPropertyRegistrator<EFParametersEditor>.New()
						.Register(d => d.ViewModel, out ViewModelProperty, defaultValue: null)
						.Register(d => d.UseLegacyExpressionEditor, out UseLegacyExpressionEditorProperty, false)
						.RegisterAttachedReadOnly((DependencyObject d) => GetEditor(d), out EditorPropertyKey, out EditorProperty, null,
							FrameworkPropertyMetadataOptions.Inherits), d => d.ExternalParameterEditorDialogServiceTemplate,
					out ExternalParameterEditorDialogServiceTemplateProperty,
					out externalParameterEditorDialogServiceAccessor), d => d.ExpressionEditorDialogServiceTemplate,
				out ExpressionEditorDialogServiceTemplateProperty, out expressionEditorDialogServiceAccessor).OverrideDefaultStyleKey();
		}
		public EFParametersEditor() {
			// Because Editor inherits, elements inside the template can reach this control through
			// GetEditor.
			SetEditor(this, this);
			// Both commands take the grid record, an IParameterViewModel, as their parameter.
			createExternalParameterCommand = DelegateCommandFactory.Create<IParameterViewModel>(CreateExternalParameter);
			runExpressionEditorCommand = DelegateCommandFactory.Create<IParameterViewModel>(RunExpressionEditor);
		}
		readonly ICommand createExternalParameterCommand;
		public ICommand CreateExternalParameterCommand { get { return createExternalParameterCommand; } }
		readonly ICommand runExpressionEditorCommand;
		public ICommand RunExpressionEditorCommand { get { return runExpressionEditorCommand; } }
		public static readonly RoutedEvent RenameParameterEvent;
		[Category("Behavior")]
		public event RenameParameterEventHandler RenameParameter { add { AddHandler(RenameParameterEvent, value); } remove { RemoveHandler(RenameParameterEvent, value); } }
		public IParametersGridViewModel ViewModel { get { return (IParametersGridViewModel)GetValue(ViewModelProperty); } set { SetValue(ViewModelProperty, value); } }
		public bool UseLegacyExpressionEditor { get { return (bool)GetValue(UseLegacyExpressionEditorProperty); } set { SetValue(UseLegacyExpressionEditorProperty, value); } }
		public static EFParametersEditor GetEditor(DependencyObject obj) { return (EFParametersEditor)obj.GetValue(EditorProperty); }
		static void SetEditor(DependencyObject obj, EFParametersEditor editor) { ((DependencyObject)obj).SetValue(EditorPropertyKey, editor); }
		protected void DoWithExternalParameterEditorDialogService(Action<IDialogService> action) { externalParameterEditorDialogServiceAccessor(this, action); }
		public DataTemplate ExternalParameterEditorDialogServiceTemplate { get { return (DataTemplate)GetValue(ExternalParameterEditorDialogServiceTemplateProperty); } set { SetValue(ExternalParameterEditorDialogServiceTemplateProperty, value); } }
		protected void DoWithExpressionEditorDialogService(Action<IDialogService> action) { expressionEditorDialogServiceAccessor(this, action); }
		public DataTemplate ExpressionEditorDialogServiceTemplate { get { return (DataTemplate)GetValue(ExpressionEditorDialogServiceTemplateProperty); } set { SetValue(ExpressionEditorDialogServiceTemplateProperty, value); } }
		/// <summary>
		/// ParameterService comes from the view model; With yields null for it when ViewModel is
		/// null.
		/// </summary>
		protected virtual IPropertyGridView CreatePropertyGridView() { return new PropertyGridView(new ExternalParameterEditorDialogAccessor(DoWithExternalParameterEditorDialogService), null, ViewModel.With(x => x.ParameterService)); }
		protected virtual DevExpress.Data.Controls.ExpressionEditor.IExpressionEditorView CreateExpressionEditorView(string expression) { return new ExpressionEditorView2(new ExpressionEditorDialogAccessor(DoWithExpressionEditorDialogService), null, ViewModel.With(x => x.ParameterService), UseLegacyExpressionEditor); }
		protected virtual DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext CreateExpressionEditorContext() { return ExpressionEditorContextHelper.GetContext(false, false, false, null); }
		/// <summary>
		/// ViewModel must be set before either command runs, because these handlers call it
		/// directly.
		/// </summary>
		void CreateExternalParameter(IParameterViewModel record) { ViewModel.OnCreateExternalParameter(CreatePropertyGridView, record); }
		void RunExpressionEditor(IParameterViewModel record) { ViewModel.OnExpressionEdit(CreateExpressionEditorView, CreateExpressionEditorContext, record); }
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			var gridControl = GetTemplateChild(PART_GridControl) as GridControl;
			// A template without the grid part, or with a view that is not a GridViewBase, turns
			// off rename tracking.
			if(gridControl == null)
				return;
			var gridView = gridControl.View as GridViewBase;
			if (gridView == null)
				return;
			gridView.CellValueChanged += OnCellValueChanged;
		}
		void OnCellValueChanged(object sender, CellValueChangedEventArgs e) {
			// Only edits in the column bound to IParameterViewModel.Name are reported; the field
			// name comes from the lambda, so it follows that property's name.
			if(e.Column.FieldName != ExpressionHelper.GetPropertyName((IParameterViewModel x) => x.Name))
				return;
			// For example, changing a Name cell from Param1 to Param2 raises RenameParameter with
			// old value Param1 and new value Param2.
			RaiseRenameParameter(new RenameParameterEventArgs(RenameParameterEvent, this, (string)e.OldValue, (string)e.Value));
		}
		/// <summary>
		/// Virtual so a derived editor can intercept or change the rename notification before it is
		/// raised.
		/// </summary>
		protected virtual void RaiseRenameParameter(RenameParameterEventArgs e) { RaiseEvent(e); }
	}
}
