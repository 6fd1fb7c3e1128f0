/*
 * Dialog service for editing filter-string expressions. When attached, it centers its dialogs on
 * the owner and loads its view template from the associated element's theme resources. Before a
 * dialog is shown, an ExpressionEditorModel is wrapped together with the Parameters list so the
 * template can bind to both. Any other view model is passed through unchanged.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.FilteringUI;
using DevExpress.Garsator.Editors.ExpressionEditor;
using DevExpress.Garsator.Utils.Themes;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public sealed class FilterStringExpressionEditorDialogService : DialogService, IDialogService {
		public static readonly DependencyProperty ParametersProperty = DependencyProperty.Register("Parameters", typeof(IEnumerable<IParameter>), typeof(FilterStringExpressionEditorDialogService), new PropertyMetadata(null));
		public IEnumerable<IParameter> Parameters {
			get { return (IEnumerable<IParameter>)GetValue(ParametersProperty); }
			set { SetValue(ParametersProperty, value); }
		}
		protected override void OnAttached() {
			base.OnAttached();
			// Initialize reads AssociatedObject, so it has to run after base attaching has set it.
			Initialize();
		}
		private void Initialize() {
			DialogWindowStartupLocation = WindowStartupLocation.CenterOwner;
			var associatedObject = AssociatedObject;
			// FindResource throws when the theme key cannot be resolved from the associated
			// element.
			ViewTemplate = (DataTemplate)associatedObject.FindResource(new FilterStringEditorThemeKeysExtension { ResourceKey = FilterStringEditorTemplateKeys.CustomExpressionNodeEditorDataTemplate });
		}
		/// <summary>
		/// Explicit interface implementation, so calls through IDialogService get the model
		/// wrapping before the view is created.
		/// </summary>
		UICommand IDialogService.ShowDialog(IEnumerable<UICommand> dialogCommands, string title, string documentType, object viewModel, object parameter, object parentViewModel) {
			var expressionEditorModel = viewModel as ExpressionEditorModel;
			if(expressionEditorModel != null)
				viewModel = new ExpressionEditorWrappedModel(expressionEditorModel, Parameters);
			var dialog = CreateAndInitializeView(documentType, viewModel, parameter, parentViewModel, this);
			return ShowDialog(dialogCommands, title, dialog);
		}
		/// <summary>
		/// Read-only pair that exposes the original model and the parameters to the dialog
		/// template.
		/// </summary>
		class ExpressionEditorWrappedModel : ImmutableObject {
			public ExpressionEditorModel Model { get; private set; }
			public IEnumerable<IParameter> Parameters { get; private set; }
			public ExpressionEditorWrappedModel(ExpressionEditorModel model, IEnumerable<IParameter> parameters) {
				Model = model;
				Parameters = parameters;
			}
		}
	}
}
