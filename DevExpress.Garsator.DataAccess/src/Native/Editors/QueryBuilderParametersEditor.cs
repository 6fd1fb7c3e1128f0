/*
 * Provides WPF controls and small wrappers for editing query and report parameters. The main
 * editor works on a bound list of ParameterViewModel. Its commands add a parameter with a
 * generated unused name, remove the selected one, and open a data preview in a dialog. Its save
 * command does nothing itself and is only enabled while every parameter is free of validation
 * errors. The preview and message-box services are reached through template properties, and
 * preview failures are reported through the message-box service. The other controls each expose
 * one bound parameter, and two plain classes pair a data item with a caption and a fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Filtering;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.DataAccess.WaitForm;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class QueryBuilderParametersEditor : Control {
        public static readonly DependencyProperty ParametersProperty;

        /// <summary>
        /// Registration assigns every dependency property field and both service accessors through
        /// out arguments. DoWithPreview and DoWithMessageBoxService call those accessors.
        /// </summary>
        static QueryBuilderParametersEditor() {
            DependencyPropertyRegistrator<QueryBuilderParametersEditor>.New()
                .Register(d => d.Parameters, out ParametersProperty, null)
                .Register(d => d.UseLegacyExpressionEditor, out UseLegacyExpressionEditorProperty, false)
                .Register(d => d.SelectedParameter, out SelectedParameterProperty, null)
                .Register(d => d.ParameterService, out ParameterServiceProperty, null)
                .Register(d => d.GetPreviewData, out GetPreviewDataProperty, null)
                .RegisterServiceTemplateProperty(d => d.PreviewTemplate, out PreviewTemplateProperty,
                    out previewAccessor)
                .RegisterServiceTemplateProperty(d => d.MessageBoxServiceTemplate, out MessageBoxServiceTemplateProperty,
                    out messageBoxServiceAccessor)
                .OverrideDefaultStyleKey();
        }

        private static readonly Action<QueryBuilderParametersEditor, Action<IMessageBoxService>> messageBoxServiceAccessor;

        private static readonly Action<QueryBuilderParametersEditor, Action<IDialogService>> previewAccessor;

        public static readonly DependencyProperty MessageBoxServiceTemplateProperty;

        public static readonly DependencyProperty PreviewTemplateProperty;

        private readonly ICommand addParameterCommand;
        private readonly IExceptionHandler exceptionHandler;

        private readonly ICommand openPreviewCommand;
        private readonly ICommand removeParameterCommand;
        private readonly ICommand saveCommand;

        public QueryBuilderParametersEditor() {
            openPreviewCommand = DelegateCommandFactory.Create(OpenPreview);
            addParameterCommand = DelegateCommandFactory.Create(AddParameter);
            removeParameterCommand = DelegateCommandFactory.Create(RemoveParameter);
            // Errors handed to this handler are reported through DoWithMessageBoxService.
            exceptionHandler = new ExceptionHandler(DoWithMessageBoxService, null);
            // Executing Save does nothing here, and only CanExecute matters. It is false while
            // Parameters is null, true for an empty list, and otherwise true only when no
            // parameter reports errors.
            saveCommand = DelegateCommandFactory.Create(() => { }, () => Parameters != null &&
             Parameters.All(x => !IDataErrorInfoHelper.HasErrors(x, 2)));
        }

        public ICommand SaveCommand => saveCommand;
        public ICommand OpenPreviewCommand => openPreviewCommand;

        public ICommand AddParameterCommand => addParameterCommand;

        public ICommand RemoveParameterCommand => removeParameterCommand;

        /// <summary>
        /// The commands read and change this list in place, so Add and Remove act on the bound
        /// instance.
        /// </summary>
        public IList<ParameterViewModel> Parameters {
            get => (IList<ParameterViewModel>)GetValue(ParametersProperty);
            set => SetValue(ParametersProperty, value);
        }

        public bool UseLegacyExpressionEditor {
            get => (bool)GetValue(UseLegacyExpressionEditorProperty);
            set => SetValue(UseLegacyExpressionEditorProperty, value);
        }

        public ParameterViewModel SelectedParameter {
            get => (ParameterViewModel)GetValue(SelectedParameterProperty);
            set => SetValue(SelectedParameterProperty, value);
        }

        public IParameterService ParameterService {
            get => (IParameterService)GetValue(ParameterServiceProperty);
            set => SetValue(ParameterServiceProperty, value);
        }

        public Func<PreviewData> GetPreviewData {
            get => (Func<PreviewData>)GetValue(GetPreviewDataProperty);
            set => SetValue(GetPreviewDataProperty, value);
        }

        protected void DoWithPreview(Action<IDialogService> action) {
            previewAccessor(this, action);
        }

        public DataTemplate PreviewTemplate {
            get => (DataTemplate)GetValue(PreviewTemplateProperty);
            set => SetValue(PreviewTemplateProperty, value);
        }
        protected void DoWithMessageBoxService(Action<IMessageBoxService> action) {
            messageBoxServiceAccessor(this, action);
        }

        public DataTemplate MessageBoxServiceTemplate {
            get => (DataTemplate)GetValue(MessageBoxServiceTemplateProperty);
            set => SetValue(MessageBoxServiceTemplateProperty, value);
        }

        private void OpenPreview() {
            // Exceptions thrown while getting the data, reading it or showing the dialog go to
            // exceptionHandler instead of escaping the command.
            try {
                var previewData = GetPreviewData.With(x => x());
                // The title is picked by whether a row limit was applied to the preview data.
                var title = previewData.IsRowLimitApplied ? DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceWizard_QueryBuilderPreview_PreviewTitle) : DataAccessUILocalizer.GetString(DataAccessUIStringId.DataSourceWizard_QueryBuilderPreview_CompletedTitle);

                DoWithPreview(dialog => {
                    // The dialog has only an OK button and gets the fetched data as its view
                    // model.
                    dialog.ShowDialog(MessageButton.OK, title, previewData.Data);
                });
            } catch (Exception e) {
                exceptionHandler.HandleException(e);
            }
        }

        private void AddParameter() {
            // The generator is given a test that reports whether a name is already used in
            // Parameters, so the new name does not clash with an existing one.
            var name = ExternalParameterHelper.GenerateParameterName(parameterName =>
                Parameters.Any(x => x.Name == parameterName), null);
            // New parameters start as int with that type's default value.
            var type = typeof(int);
            var value = ValueHelper.GetDefaultValue(type);
            // Parameters must be non-null and must allow adding. The list is also passed to
            // ParameterViewModel.Create along with the new QueryParameterInternal.
            Parameters.Add(ParameterViewModel.Create(new QueryParameterInternal(null, name, type, value),
                Parameters));
        }

        private void RemoveParameter() {
            // The currently selected item is removed, and the Boolean result of Remove is ignored.
            Parameters.Remove(SelectedParameter);
        }
        public static readonly DependencyProperty SelectedParameterProperty;

        public static readonly DependencyProperty ParameterServiceProperty;

        public static readonly DependencyProperty UseLegacyExpressionEditorProperty;

        public static readonly DependencyProperty GetPreviewDataProperty;
    }

    /// <summary>
    /// Minimal control that exposes one QueryParameter as EditValue for its template and has no
    /// commands.
    /// </summary>
    public class QueryParameterEditor : Control {
        public static readonly DependencyProperty EditValueProperty;

        static QueryParameterEditor() {
            DependencyPropertyRegistrator<QueryParameterEditor>.New()
                .Register(d => d.EditValue, out EditValueProperty, null)
                .OverrideDefaultStyleKey();
        }

        public QueryParameterEditor() {
        }

        public QueryParameter EditValue {
            get => (QueryParameter)GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }
    }

    public class ReportParameterEditor : Control {
        public static readonly DependencyProperty EditValueProperty;

        static ReportParameterEditor() {
            DependencyPropertyRegistrator<ReportParameterEditor>.New()
                .Register(d => d.EditValue, out EditValueProperty, null)
                .OverrideDefaultStyleKey();
        }

        private readonly ICommand saveCommand;

        /// <summary>
        /// As in the list editor, Save has an empty action and is only enabled while EditValue
        /// reports no errors.
        /// </summary>
        public ReportParameterEditor() {
            saveCommand = DelegateCommandFactory.Create(() => { },
                () => !IDataErrorInfoHelper.HasErrors(EditValue, 2));
        }

        public ICommand SaveCommand => saveCommand;

        public IParameter EditValue {
            get => (IParameter)GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }
    }

    /// <summary>
    /// Like ReportParameterEditor, but it binds the parameter through Parameter and offers no save
    /// command.
    /// </summary>
    public class ReportParameterEditor2 : Control {
        public static readonly DependencyProperty ParameterProperty;

        static ReportParameterEditor2() {
            DependencyPropertyRegistrator<ReportParameterEditor2>.New()
                .Register(d => d.Parameter, out ParameterProperty, null)
                .OverrideDefaultStyleKey();
        }

        public IParameter Parameter {
            get => (IParameter)GetValue(ParameterProperty);
            set => SetValue(ParameterProperty, value);
        }

        public ReportParameterEditor2() {
        }

    }

    /// <summary>
    /// Pairs an available item with its caption, and a null caption is replaced by the localized
    /// asterisk caption.
    /// </summary>
    public class TableDataItem {
        public TableDataItem(AvailableItemData originalValue, string itemDisplayName) {
            OriginalValue = originalValue;
            ItemDisplayName = itemDisplayName ?? DataAccessLocalizer.GetString(DataAccessStringId.AsteriskColumnCaption);
        }

        public AvailableItemData OriginalValue { get; private set; }

        public string ItemDisplayName { get; private set; }
    }

    /// <summary>
    /// Pairs a column with its caption, falling back to the column's own Name. columnInfo is only
    /// read when the caption is null.
    /// </summary>
    public class AliasedColumns {
        public AvailableItemData.ColumnData OriginalColumnInfo { get; private set; }

        public string ColumnDisplayName { get; private set; }

        public AliasedColumns(AvailableItemData.ColumnData columnInfo, string columnDisplayName) {
            OriginalColumnInfo = columnInfo;
            ColumnDisplayName = columnDisplayName ?? columnInfo.Name;
        }
    }
}
