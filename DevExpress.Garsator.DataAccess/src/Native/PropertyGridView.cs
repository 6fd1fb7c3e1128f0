/*
 * Presents the property grid view as a modal dialog that edits one parameter. The presenter sets
 * Parameter, subscribes to Ok and Cancel, and calls Start. Start wraps the parameter in a
 * PropertyGridViewModel and shows it through the dialog service. Each button raises its event and
 * keeps the dialog open unless a handler has called Stop. Warning uses a separate message box
 * service, and Start or Warning does nothing when its accessor is null.
 */
using System;
using DevExpress.Data;
using DevExpress.DataAccess.Native.ParametersGrid;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native {
	internal class PropertyGridView : IPropertyGridView {
		private readonly IExternalParameterEditorDialogAccessor createExternalParameterDialogAccessor;
		private readonly IMessageBoxAccessor messageBoxAccessor;
		private readonly IParameterService parameterService;
		/// <summary>
		/// Set by Stop and read after each Ok or Cancel handler runs. Once set, it stays true for
		/// later clicks.
		/// </summary>
		private bool canStop;
		private IParameter parameter;
		private EventHandler cancel;
		private EventHandler ok;

		public PropertyGridView(IExternalParameterEditorDialogAccessor createExternalParameterDialogAccessor, IMessageBoxAccessor messageBoxAccessor, IParameterService parameterService) {
			this.createExternalParameterDialogAccessor = createExternalParameterDialogAccessor;
			this.messageBoxAccessor = messageBoxAccessor;
			this.parameterService = parameterService;
		}

		IParameter IPropertyGridView.Parameter {
			get { return parameter; }
			set { parameter = value; }
		}
		event EventHandler IView<IPropertyGridPresenter>.Cancel {
			add { cancel += value; }
			remove { cancel -= value; }
		}
		event EventHandler IView<IPropertyGridPresenter>.Ok {
			add { ok += value; }
			remove { ok -= value; }
		}
		void IView<IPropertyGridPresenter>.BeginUpdate() {
		}
		void IView<IPropertyGridPresenter>.EndUpdate() {
		}
		void IView<IPropertyGridPresenter>.RegisterPresenter(IPropertyGridPresenter presenter) {
		}
		void IView<IPropertyGridPresenter>.Start() {
			if(createExternalParameterDialogAccessor == null) {
				return;
			}
			createExternalParameterDialogAccessor.DoWithService(dialog => {
				string title = null;
				if(parameterService != null) {
					title = parameterService.CreateParameterString;
				}
				// The service string is used first. The localized caption applies when there is no
				// service or the service returns null.
				title = title ?? DataAccessUILocalizer.GetString(DataAccessUIStringId.CreateParameterDialogCaption);
				var viewModel = PropertyGridViewModel.Create(parameter);
				var commands = new OkCancelCommandManager().GenerateCommands(e => {
					Prepare(viewModel);
					ok.Do(x => x(this, EventArgs.Empty));
					// Read after the Ok handlers have run, so a Stop called synchronously inside
					// them lets the dialog close.
					e.Cancel = !canStop;
				}, e => {
					Prepare(viewModel);
					cancel.Do(x => x(this, EventArgs.Empty));
					e.Cancel = !canStop;
				});
				dialog.ShowDialog(commands, title, viewModel);
			});
		}
		void IView<IPropertyGridPresenter>.Stop() {
			canStop = true;
		}
		void IView<IPropertyGridPresenter>.Warning(string message) {
			if(messageBoxAccessor == null) {
				return;
			}
			messageBoxAccessor.DoWithService(dialog => {
				dialog.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.DlgCaption_Error), MessageButton.OK, MessageIcon.Warning);
			});
		}
		/// <summary>
		/// PropertyGridViewModel.Parameter returns the instance the view model was created with, so
		/// this stores back the object that Start wrapped.
		/// </summary>
		private void Prepare(PropertyGridViewModel viewModel) {
			parameter = viewModel.Parameter;
		}
	}
}
