/*
 * Provides a query-builder filter editor and a data preview grid control. The filter editor builds
 * its field list from the public properties of ObjectType, skipping non-browsable ones, and from
 * AdditionalProperties, which also feed the filter behavior with descriptors and captions. Its
 * commands let the user create a query parameter or an external parameter through template-based
 * dialogs, or bind to an existing external one. Every such path ends in AddQueryParameterCore,
 * which registers the parameter with the filter presenter before running the bind callback. The
 * preview control rebuilds its grid columns whenever Data changes, from result-table columns or
 * from the first item's properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.FilteringUI;
using DevExpress.Garsator.Editors.Filtering;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    [TemplatePart(Name = QueryBuilderFilterStringEditor.PART_FilterControl, Type = typeof(FilterControl))]
    public class QueryBuilderFilterStringEditor : FilterStringUITypeEditorBase, INotifyPropertyChanged {
        const string PART_FilterControl = "PART_FilterControl";

        /// <summary>
        /// Both accessors are set by the registration in the static constructor, and the DoWith
        /// methods below use them to run an action against the dialog service tied to each editor
        /// template.
        /// </summary>
        static readonly Action<QueryBuilderFilterStringEditor, Action<IDialogService>> reportParameterEditorAccessor;
        static readonly Action<QueryBuilderFilterStringEditor, Action<IDialogService>> queryParameterEditorAccessor;

        public static readonly DependencyProperty AdditionalPropertiesProperty;
        public static readonly DependencyProperty ObjectTypeProperty;
        public static readonly DependencyProperty FiltersViewProperty;
        public static readonly DependencyProperty DisplayNameProviderProperty;
        public static readonly DependencyProperty ReportParameterEditorTemplateProperty;
        public static readonly DependencyProperty QueryParameterEditorTemplateProperty;

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand AddQueryParameterCommand { get; }
        public ICommand AddExternalParameterCommand { get; }
        public ICommand BindToExternalParameterCommand { get; }
        public ICommand ApplyFilterCommand { get; }

        static QueryBuilderFilterStringEditor() {
            DependencyPropertyRegistrator<QueryBuilderFilterStringEditor>.New()
                .RegisterServiceTemplateProperty(d => d.ReportParameterEditorTemplate, out ReportParameterEditorTemplateProperty, out reportParameterEditorAccessor)
                .RegisterServiceTemplateProperty(d => d.QueryParameterEditorTemplate, out QueryParameterEditorTemplateProperty, out queryParameterEditorAccessor)
                .Register(d => d.AdditionalProperties, out AdditionalPropertiesProperty, null, d => d.OnAdditionalPropertiesChanged())
                .Register(d => d.ObjectType, out ObjectTypeProperty, null, d => d.OnObjectTypeChanged())
                .Register(d => d.FiltersView, out FiltersViewProperty)
                .Register(d => d.DisplayNameProvider, out DisplayNameProviderProperty)
                .OverrideDefaultStyleKey();
        }

        /// <summary>
        /// The prefix is the localized word for a parameter and numbering starts at 1, so generated
        /// names share one stem and differ only by the number.
        /// </summary>
        readonly PrefixNameGenerator nameGenerator = new PrefixNameGenerator(DataAccessLocalizer.GetString(DataAccessStringId.Parameter), 1);

        /// <summary>
        /// AddExternalParameterCommand is the only command with a can-execute check, so it is
        /// disabled when no parameter service allows creating parameters.
        /// </summary>
        public QueryBuilderFilterStringEditor() {
            ApplyFilterCommand = DelegateCommandFactory.Create(ApplyFilter);
            AddQueryParameterCommand = DelegateCommandFactory.Create<CreateParameterModel>(AddQueryParameter);
            AddExternalParameterCommand = DelegateCommandFactory.Create<CreateParameterModel>(AddExternalParameter, CanAddExternalParameter);
            BindToExternalParameterCommand = DelegateCommandFactory.Create<ExternalParameterBindingModel>(BindToExternalParameter);
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so two names that differ only in case
        /// count as distinct.
        /// </summary>
        bool IsQueryParameterNameExists(string name) => FiltersView.ExistingParameters.Any(p => string.Equals(name, p.Name, StringComparison.Ordinal));

        public FiltersView FiltersView {
            get => (FiltersView)GetValue(FiltersViewProperty);
            set => SetValue(FiltersViewProperty, value);
        }

        public PropertyInfoCollection AdditionalProperties {
            get => (PropertyInfoCollection)GetValue(AdditionalPropertiesProperty);
            set => SetValue(AdditionalPropertiesProperty, value);
        }

        public IDisplayNameProvider DisplayNameProvider {
            get => (IDisplayNameProvider)GetValue(DisplayNameProviderProperty);
            set => SetValue(DisplayNameProviderProperty, value);
        }

        public Type ObjectType {
            get => (Type)GetValue(ObjectTypeProperty);
            set => SetValue(ObjectTypeProperty, value);
        }

        protected void DoWithReportParameterEditor(Action<IDialogService> action)
            => reportParameterEditorAccessor(this, action);

        public DataTemplate ReportParameterEditorTemplate {
            get => (DataTemplate)GetValue(ReportParameterEditorTemplateProperty);
            set => SetValue(ReportParameterEditorTemplateProperty, value);
        }

        protected void DoWithQueryParameterEditor(Action<IDialogService> action)
            => queryParameterEditorAccessor(this, action);

        public DataTemplate QueryParameterEditorTemplate {
            get => (DataTemplate)GetValue(QueryParameterEditorTemplateProperty);
            set => SetValue(QueryParameterEditorTemplateProperty, value);
        }

        private void BindToExternalParameter(ExternalParameterBindingModel bindingModel) {
            // Returns silently if no external parameter has the requested name. SingleOrDefault
            // throws if more than one parameter has that name.
            var externalParameter = ParameterService.Parameters.SingleOrDefault(x => x.Name == bindingModel.ParameterName);
            if(externalParameter == null)
                return;

            // The bind command is optional here, so a null command skips the binding but still
            // adds the query parameter.
            AddQueryParameterCore(ToExternalQueryParameter(externalParameter), () => bindingModel.BindToQueryParameterCommand.Do(x => x.Execute(externalParameter.Name)));
        }

        private void AddExternalParameter(CreateParameterModel model) {
            var parameter = ParameterService.CreateParameter(model.ColumnType);
            var viewModel = new ParameterEditorViewModel(ParameterService, parameter);
            // The result stays None unless the dialog actually runs and reports OK, so a cancelled
            // or unshown dialog adds nothing to the service or the filter.
            MessageResult result = MessageResult.None;
            DoWithReportParameterEditor(dialog => result = dialog.ShowDialog(MessageButton.OKCancel, ParameterService.AddParameterString, viewModel));
            if (result != MessageResult.OK)
                return;

            // The parameter is added to the service before the query parameter is created, so the
            // query parameter's expression refers to a parameter that already exists.
            ParameterService.AddParameter(parameter);
            AddQueryParameterCore(ToExternalQueryParameter(parameter), () => model.BindToQueryParameterCommand.Execute(parameter.Name));
            // Only this path raises a change for Parameters, because only it changes the service's
            // parameter collection.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Parameters"));
        }

        /// <summary>
        /// A null service yields false instead of throwing.
        /// </summary>
        private bool CanAddExternalParameter(CreateParameterModel model) => ParameterService?.CanCreateParameters ?? false;

        private static IParameter ToExternalQueryParameter(IParameter parameter) {
            // For an external parameter named Region of type int, this builds an expression
            // "?Region" whose result type is int. The query parameter is then named Region, has
            // type Expression, and holds that expression as its value.
            var expression = new DevExpress.DataAccess.Expression("?" + parameter.Name, parameter.Type);
            return new QueryParameter(parameter.Name, typeof(DevExpress.DataAccess.Expression), expression);
        }

        void AddQueryParameter(CreateParameterModel model) {
            // The generator gets the ordinal name check as its predicate, so it can tell which
            // candidate names are already used by the filter's parameters. The initial value is
            // the column type's default.
            var queryParameter = new QueryParameter(nameGenerator.GenerateName(IsQueryParameterNameExists), model.ColumnType, ParameterHelper.GetDefaultValue(model.ColumnType));
            var viewModel = new QueryParameterViewModel(queryParameter);
            var result = MessageResult.None;
            DoWithQueryParameterEditor(dialog => result = dialog.ShowDialog(MessageButton.OKCancel, DataAccessUILocalizer.GetString(DataAccessUIStringId.QueryBuilderFilterEditorAddQueryParameterDialogCaption), viewModel));
            // The parameter's name, type and value are read after the dialog closes, so changes
            // made through the view model are what gets registered.
            if (result == MessageResult.OK)
                AddQueryParameterCore(queryParameter, () => model.BindToQueryParameterCommand.Execute(queryParameter.Name));
        }

        private void AddQueryParameterCore(IParameter queryParameter, Action afterAddAction) {
            // If a parameter with this name already exists, the method returns before
            // afterAddAction runs. The caller's bind command is then not executed either.
            bool hasParameter = FiltersView.ExistingParameters.Any(x => x.Name == queryParameter.Name);

            if (hasParameter)
                return;

            // The presenter creates its own parameter from only the name and type. The value is
            // copied in the following steps.
            IParameter newParameter = FiltersView.Presenter.CreateParameter(queryParameter.Name, queryParameter.Type);

            // Looking up the stored instance by name lets the value be set on the object the
            // filter view actually holds. First throws if the presenter did not add one under that
            // name.
            IParameter existingParameter = FiltersView.ExistingParameters.First(p => p.Name == newParameter.Name);

            existingParameter.Value = queryParameter.Value;

            // Binding runs last, once the parameter exists in the filter view and carries its
            // value.
            afterAddAction();
        }

        void ApplyFilter() {
            // The compatibility switch decides which control type the template part must be. If
            // the part is missing or is the other type, nothing is applied.
            if (CompatibilitySettings.UseLegacyFilterEditor) {
                if (GetTemplateChild(PART_FilterControl) is FilterControl filterControl)
                    filterControl.ApplyFilter();
            } else {
                if (GetTemplateChild(PART_FilterControl) is FilterEditorControl filterControl)
                    filterControl.ApplyFilter();
            }
        }

        void OnObjectTypeChanged() {
            PropertyList.Clear();
            // HiddenProperties is replaced through its property key with a fresh list, so hidden
            // names from an earlier type do not carry over.
            SetValue(HiddenPropertiesPropertyKey, new List<string>());

            // A property without a Browsable attribute, or with Browsable(true), is listed with
            // its declared type. Only Browsable(false) hides it.
            foreach(System.Reflection.PropertyInfo info in ObjectType.GetProperties()) {
                var attribute = (BrowsableAttribute)Attribute.GetCustomAttribute(info, typeof(BrowsableAttribute));
                if(attribute != null && !attribute.Browsable)
                    HiddenProperties.Add(info.Name);
                else
                    PropertyList.Add(new BoundPropertyData(info.Name, info.PropertyType));
            }
            // ValidateAndSet is called once the property list has been fully rebuilt.
            ValidateAndSet();
        }

        void OnAdditionalPropertiesChanged() {
            // A null collection leaves the property list and filter fields as they are.
            if(AdditionalProperties == null)
                return;

            var descriptors = new List<PropertyDescriptor>();
            // Entries are appended without clearing PropertyList, so they add to whatever
            // OnObjectTypeChanged put there.
            foreach(PropertyInfo info in AdditionalProperties) {
                PropertyList.Add(new BoundPropertyData(info.Name, info.Type));
                // Each descriptor is created against the Stub type only to carry a name and type
                // for the filter behavior's items source.
                descriptors.Add(TypeDescriptor.CreateProperty(typeof(Stub), info.Name, info.Type));
            }
            ValidateAndSet();
            // ItemsSource is replaced wholesale, but Fields is appended to, so repeated changes
            // add further field entries.
            FilterBehavior.ItemsSource = new PropertyDescriptorCollection(descriptors.ToArray());
            descriptors.ForEach(x => FilterBehavior.Fields.Add(new FilterField {
                FieldName = x.Name,
                Caption = GetColumnCaption(x.Name)
            }));
        }

        string GetColumnCaption(string fieldName) {
            if(DisplayNameProvider == null)
                return fieldName;

            // Only the first two dot-separated parts are used. For "Orders.Total" the provider is
            // asked for table Orders and column Total, and if it returns null the caption is
            // "Orders.Total".
            string[] parts = fieldName.Split('.');
            // A name with no dot, such as "Total", is looked up as a single field and falls back
            // to "Total" itself.
            if(parts.Length == 1) {
                return DisplayNameProvider.GetFieldDisplayName(parts[0]) ?? $"{parts[0]}";
            } else {
                string tableName = parts[0];
                string columnName = parts[1];
                return DisplayNameProvider.GetFieldDisplayName(tableName, columnName) ?? $"{tableName}.{columnName}";
            }
        }

        /// <summary>
        /// Wraps the same QueryParameter instance that AddQueryParameter later registers, so it
        /// serves as the dialog's data context.
        /// </summary>
        class QueryParameterViewModel : ImmutableObject {
            public QueryParameterViewModel(QueryParameter queryParameter) {
                QueryParameter = queryParameter;
            }

            public QueryParameter QueryParameter { get; }
        }

        /// <summary>
        /// Carries the column type for a new parameter and the command that binds the filter
        /// operand to the new parameter's name.
        /// </summary>
        internal class CreateParameterModel : ImmutableObject {
            public Type ColumnType { get; }
            public ICommand BindToQueryParameterCommand { get; }

            public CreateParameterModel(Type columnType, ICommand bindToQueryParameterCommand) {
                ColumnType = columnType;
                BindToQueryParameterCommand = bindToQueryParameterCommand;
            }
        }

        /// <summary>
        /// Names an existing external parameter and carries the command that binds the operand to
        /// it once the matching query parameter exists.
        /// </summary>
        internal class ExternalParameterBindingModel : ImmutableObject {
            public string ParameterName { get; }
            public ICommand BindToQueryParameterCommand { get; }

            public ExternalParameterBindingModel(string parameterName, ICommand bindToQueryParameterCommand) {
                ParameterName = parameterName;
                BindToQueryParameterCommand = bindToQueryParameterCommand;
            }
        }
    }

    public class DataPreviewControl : Control {
        public static readonly DependencyProperty DataProperty;

        static DataPreviewControl() {
            DependencyPropertyRegistrator<DataPreviewControl>.New()
                .Register(d => d.Data, out DataProperty, null, d => d.OnDataChanged())
                .OverrideDefaultStyleKey();
        }

        public DataPreviewControl() {
            Columns = new System.Collections.ObjectModel.ObservableCollection<DevExpress.Garsator.Grid.GridColumn>();
        }

        public System.Collections.IEnumerable Data {
            get => (System.Collections.IEnumerable)GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        /// <summary>
        /// Columns are cleared before anything else, so null or empty data leaves the grid with no
        /// columns.
        /// </summary>
        void OnDataChanged() {
            Columns.Clear();

            // A result table supplies its own column list, so columns appear even when it has no
            // rows.
            if (this.Data is DevExpress.DataAccess.Native.Sql.ResultTable) {
                DevExpress.DataAccess.Native.Sql.ResultTable resultTable = (DevExpress.DataAccess.Native.Sql.ResultTable)this.Data;
                FillWithResultTableColumns(Columns, resultTable.Columns);

            } else {
                // Other data infers columns from the first item only. An empty sequence yields
                // null, and no columns are added.
                object obj = this.Data?.Cast<object>().FirstOrDefault();
                FillWithProperties(Columns, obj);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<DevExpress.Garsator.Grid.GridColumn> Columns { get; private set; }

        static void FillWithResultTableColumns(System.Collections.ObjectModel.ObservableCollection<DevExpress.Garsator.Grid.GridColumn> columns, List<DevExpress.DataAccess.Native.Sql.ResultColumn> resultColumns) {
            foreach (DevExpress.DataAccess.Native.Sql.ResultColumn column in resultColumns) {
                var gridColumn = new DevExpress.Garsator.Grid.GridColumn {
                    FieldName = column.Name,
                };

                // Byte-array columns are shown as images scaled uniformly, with no editor menu.
                // All other columns use default settings.
                if (column.PropertyType == typeof(byte[])) {
                    gridColumn.EditSettings = new DevExpress.Garsator.Editors.Settings.ImageEditSettings() {
                        ShowMenu = false,
                        Stretch = System.Windows.Media.Stretch.Uniform
                    };
                }

                columns.Add(gridColumn);
            }
        }

        static void FillWithProperties(System.Collections.ObjectModel.ObservableCollection<DevExpress.Garsator.Grid.GridColumn> columns, object obj) {
            if (obj == null) {
                return;
            }

            // Columns come from the runtime type's public properties of the first item, so
            // properties that only later items have are not shown.
            var columnCollection = obj.GetType()
                .GetProperties()
                .Select(x => new DevExpress.Garsator.Grid.GridColumn {
                    FieldName = x.Name,
                });

            foreach (var column in columnCollection)
                columns.Add(column);
        }
    }
}
