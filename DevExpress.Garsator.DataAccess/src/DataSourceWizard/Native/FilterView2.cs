/*
 * Implements the filter view of a presenter-driven filter editor as a modal dialog. The presenter
 * first supplies the columns, existing parameters and current filter string, then calls Start. The
 * dialog's OK and Cancel commands apply pending editor actions, copy the filter string back, and
 * then raise the view's Ok or Cancel event. The dialog closes only once the presenter has called
 * Stop. The presenter may also call Warning to show a message box.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.DataAccess.Native.Filtering;
using DevExpress.DataAccess.UI;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Garsator.DataAccess.Native;
using DevExpress.Garsator.Editors.Filtering;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class FilterView2 : IFilterView {
        /// <summary>
        /// Set by Stop. While it is false, the OK and Cancel commands keep the dialog open.
        /// </summary>
        bool canStop;
        IFilterPresenter presenter;
        readonly IParameterService parameterService;
        readonly IFilterStringEditorDialogAccessor filterStringEditorDialogAccessor;
        readonly IMessageBoxAccessor messageBoxAccessor;
        readonly PropertyInfoCollection properties;
        readonly Collection<IParameter> existingParameters;

        public FilterView2(IParameterService parameterService, 
                IFilterStringEditorDialogAccessor filterStringEditorDialogAccessor, 
                IMessageBoxAccessor messageBoxAccessor) {
            this.parameterService = parameterService;
            this.filterStringEditorDialogAccessor = filterStringEditorDialogAccessor;
            this.messageBoxAccessor = messageBoxAccessor;
            properties = new PropertyInfoCollection();
            existingParameters = new Collection<IParameter>();
        }

        #region IView
        string filterString;
        string IFilterView.FilterString {
            get { return filterString; }
            set { filterString = value; }
        }
        event EventHandler cancel;
        event EventHandler IView<IFilterPresenter>.Cancel {
            add { cancel += value; }
            remove { cancel -= value; }
        }
        event EventHandler ok;
        event EventHandler IView<IFilterPresenter>.Ok {
            add { ok += value; }
            remove { ok -= value; }
        }
        /// <summary>
        /// Batching needs no work, because the dialog is built only on Start.
        /// </summary>
        void IView<IFilterPresenter>.BeginUpdate() { }
        void IView<IFilterPresenter>.EndUpdate() { }
        void IView<IFilterPresenter>.RegisterPresenter(IFilterPresenter presenter) {
            this.presenter = presenter;
        }
        void IFilterView.SetColumnsInfo(IEnumerable<FilterViewTableInfo> info) {
            // Clearing first makes each call replace the previous column set instead of adding to
            // it.
            properties.Clear();
            foreach (var table in info)
                foreach (var column in table.Columns) {
                    // Each column becomes a property addressed as Table.Column, for example
                    // Orders.Total. The display path uses the same text.
                    string path = string.Format("{0}.{1}", table.TableName, column.ColumnName);
                    string displayPath = string.Format("{0}.{1}", table.TableName, column.ColumnName);
                    properties.Add(new PropertyInfo(displayPath, path, column.ColumnType));
                }               
        }
        void IFilterView.SetExistingParameters(IEnumerable<IParameter> parameters) {
            existingParameters.Clear();
            foreach (var p in parameters)
                existingParameters.Add(p);
        }
        void IView<IFilterPresenter>.Start() {
            // Without a dialog accessor, Start does nothing and neither Ok nor Cancel is ever
            // raised.
            if (filterStringEditorDialogAccessor == null)
                return;
            filterStringEditorDialogAccessor.DoWithService(dialog => {
                // The view model is built from state set earlier, so the columns, parameters and
                // filter string must be supplied before Start.
                FilterViewModel viewModel = FilterViewModel.Create(filterString, properties, existingParameters, presenter, parameterService);
                IEnumerable<UICommand> commands = new OkCancelCommandManager().GenerateCommands(
                    e => {
                        Prepare(viewModel);
                        ok.Do(x => x.Invoke(this, EventArgs.Empty));
                        // canStop is read after the Ok handlers run. A Stop call made within those
                        // handlers therefore lets the dialog close at once.
                        e.Cancel = !canStop;
                    },
                    e => {
                        Prepare(viewModel);
                        cancel.Do(x => x.Invoke(this, EventArgs.Empty));
                        e.Cancel = !canStop;
                    }
                    );
                dialog.ShowDialog(commands, DataAccessUILocalizer.GetString(DataAccessUIStringId.FilterWindowTitle), viewModel);
            });
        }
        void IView<IFilterPresenter>.Stop() {
            canStop = true;
        }
        void IView<IFilterPresenter>.Warning(string message) {
            // Warnings are skipped when no message box accessor is bound.
            if(messageBoxAccessor == null)
                return;
            messageBoxAccessor.DoWithService(dialog => {
                dialog.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.FilterViewError),
                    MessageButton.OK, MessageIcon.Warning);
            });
        }
        #endregion
       
        void Prepare(FilterViewModel viewModel) {
            // Runs the view model's connected editor actions before FilterString is read, so the
            // presenter sees the string as those actions leave it.
            viewModel.FilterEditorApplier.Apply();
            filterString = viewModel.FilterString;
        }
    }
}
