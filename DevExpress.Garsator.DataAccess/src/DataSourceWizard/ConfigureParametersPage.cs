/*
 * A wizard page view model that lets the user edit a list of query parameters, add and remove
 * entries unless the list is fixed, and preview their evaluated values. Initialize must run before
 * the other members: it replaces the Parameters collection, stores the preview callback and the
 * fixed flag, then notifies the add and remove commands that their availability may have changed.
 * Dialogs and message boxes are shown only through the injected accessors' DoWithService calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Localization;
using System.Windows.Markup;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.DataAccess.Native;
using DevExpress.Garsator.DataAccess.ObjectBinding.Wizard.Views;
using DevExpress.Mvvm;
using System.Runtime.CompilerServices;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ConfigureParametersPage : ParametersPageBase, IConfigureParametersPageView {
        readonly IPreviewDialogAccessor previewDialogAccessor;
        readonly IMessageBoxAccessor messageBoxAccessor;
        Func<PreviewData> getPreviewDataFunc;
        /// <summary>
        /// Set only by Initialize; when true, both adding and removing are disabled and each
        /// wrapped parameter is created with the same flag.
        /// </summary>
        bool fixedParameters;
        readonly PrefixNameGenerator nameGenerator;
        /// <summary>
        /// Used by the name generator to skip names already present in the list.
        /// </summary>
        readonly Predicate<string> containsName;

        public override string Description {
            get {
                return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ParametersPageDescription);
            }
        }
        public virtual ParameterViewModel SelectedParameter { get; set; }

        public ConfigureParametersPage(
            IParameterService parameterService,
            IPreviewDialogAccessor previewDialogAccessor,
            IMessageBoxAccessor messageBoxAccessor) : 
            base(parameterService) {
            this.previewDialogAccessor = previewDialogAccessor;
            this.messageBoxAccessor = messageBoxAccessor;
            this.nameGenerator = new PrefixNameGenerator(DataAccessLocalizer.GetString(DataAccessStringId.ParameterNamePrefix), 1);
            // The lambda reads Parameters at each call, so it still sees the new collection after
            // Initialize replaces it; names are compared with ordinal string equality.
            this.containsName = name => Parameters.Any(x => x.Name == name);
        }

        public event EventHandler<ParameterRenamedEventArgs> ParameterRenamed;
        protected virtual void OnSelectedParameterChanged() { }

        public void AddParameter() {
            if(!CanAddParameter()) {
                return;
            }
            // A new parameter is typed as int and holds that type's default value, and its name is
            // generated from the localized prefix and the starting number 1, consulting
            // containsName for names already in the list.
            Parameters.Add(ParameterViewModel.Create(
                new DevExpress.XtraReports.Parameters.Parameter {
                    Name = nameGenerator.GenerateNameFromStart(containsName),
                    Type = typeof(int),
                    Value = ParametersHelper.GetDefaultValue(typeof(int))
                }, ParameterServiceParameters));
        }

        public virtual bool CanAddParameter() {
            return !fixedParameters;
        }

        public void RemoveParameter() {
            if(!CanRemoveParameter()) {
                return;
            }
            Parameters.Remove(SelectedParameter);
        }
        public virtual bool CanRemoveParameter() {
            // Requires a selection that is still in the current list, so a selection left over
            // from a collection that Initialize has since replaced cannot be removed.
            return !fixedParameters && SelectedParameter != null && Parameters.Contains(SelectedParameter);
        }

        public void Preview() {
            // getPreviewDataFunc is null until Initialize runs, and it is only evaluated when the
            // accessor invokes the lambda.
            previewDialogAccessor.DoWithService((dialog) => dialog.ShowDialog(MessageButton.OK, DataAccessUILocalizer.GetString(DataAccessUIStringId.PreviewResultTitleEvaluatedParameters), getPreviewDataFunc().Data));
        }

        #region SnippedView

        bool IConfigureParametersPageView.ConfirmQueryExecution() {
            // Stays false if the accessor never runs the action, so only an explicit OK answer
            // confirms execution.
            bool result = false;
            messageBoxAccessor.DoWithService((service) => result = service.ShowMessage(DataAccessUILocalizer.GetString(DataAccessUIStringId.ParametersSnippetConfirmQueryExecution), DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.WarningCaption), MessageButton.OKCancel, MessageIcon.Question) == MessageResult.OK);
            return result;
        }

        IEnumerable<DevExpress.Data.IParameter> IConfigureParametersPageView.GetParameters() {
            return Parameters;
        }

        void IConfigureParametersPageView.Initialize(IEnumerable<DevExpress.Data.IParameter> parameters, Func<PreviewData> getPreviewDataFunc, bool fixedParameters, bool legacyExpressionEditor) {
            // Each incoming parameter is wrapped in a view model; the collection is replaced
            // rather than cleared, which drops any earlier entries and selection state.
            Parameters = new ObservableCollection<ParameterViewModel>(parameters.Select(x => ParameterViewModel.Create(x, ParameterServiceParameters, fixedParameters)));
            this.getPreviewDataFunc = getPreviewDataFunc;
            this.fixedParameters = fixedParameters;
            // Both command states depend on fixedParameters, so the notifications come after the
            // flag is assigned.
            RaiseCanExecuteChanged(() => AddParameter());
            RaiseCanExecuteChanged(() => RemoveParameter());
        }

        void IConfigureParametersPageView.ShowDuplicatingColumnNameError(string columnName) {
            // The localized message is a format string whose first placeholder receives the
            // duplicated column name.
            messageBoxAccessor.DoWithService(service => service.ShowMessage(string.Format(DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ParametersSnippetMessageBoxDuplicatingColumnNameMessage), columnName), DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ErrorCaption), MessageButton.OK, MessageIcon.Error));
        }

        /// <summary>
        /// Raises ParameterRenamed with the query name and the old and new names; it does nothing
        /// when there are no subscribers.
        /// </summary>
        void RaiseParameterChanged(string queryName, string oldName, string newName) {
            ParameterRenamed?.Invoke(this, new
                DevExpress.DataAccess.Wizard.Views.ParameterRenamedEventArgs(queryName, oldName, newName));
        }

        #endregion
    }
}
