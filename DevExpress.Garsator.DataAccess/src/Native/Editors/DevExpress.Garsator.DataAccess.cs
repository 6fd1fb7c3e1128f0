/*
 * WPF value converters and markup extensions for the data source wizard's editors, XAML extensions
 * that build wizard settings objects, and a UI client that maps wizard page views to view models.
 * Every converter is paired with a MarkupExtension that returns a new instance of it, so XAML can
 * declare each one inline. Every converter's ConvertBack throws, so the converters only work in
 * one-way bindings. The Sql and EF settings extensions produce the objects that
 * DataSourceWizardSettingsExtension combines, and one DataSourceWizardUIClient constructor turns
 * such combined settings into base-class arguments. When registering, the client first narrows the
 * allowed data source types, then runs the base registration, then maps each page view interface
 * to its page view model.
 */
using System;
using System.Windows.Data;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Markup;
    using DevExpress.DataAccess.Native.Sql.QueryBuilder;
    using DevExpress.Mvvm;

    /// <summary>
    /// Merges all bound commands into one DelegateCommand that runs them in binding order. Each
    /// command gets a null parameter, and this code never checks their CanExecute.
    /// </summary>
    public class CommandsToCommandConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Until every binding has resolved, a slot holds null or
            // DependencyProperty.UnsetValue. In that case no composite command is built and the
            // target gets null.
            if (values.Any(x => x == null || x == DependencyProperty.UnsetValue))
                return null;
            // Snapshots the commands now, so each new conversion builds a new composite. A value
            // that is not an ICommand makes Cast throw InvalidCastException.
            var commands = values.Cast<ICommand>().ToList();
            return new DelegateCommand(() => {
                foreach (ICommand command in commands)
                    command.Execute(null);
            });
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            // The combined command cannot be split back into its parts.
            throw new NotSupportedException();
        }
    }
    public class CommandsToCommandConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new CommandsToCommandConverter();
        }
    }
    /// <summary>
    /// Shows an element only when the first binding holds a ConditionStringInfo and the second
    /// holds the FKState whose underlying value is zero.
    /// </summary>
    public class ConditionAndFKStateToVisibilityConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // The indexing assumes at least two bound values. Fewer throws
            // IndexOutOfRangeException.
            var condition = values[0] as ConditionStringInfo;
            // A null or wrongly typed second value gives a null nullable. A null nullable never
            // equals the default enum value, so the result is Collapsed.
            var state = values[1] as SelectionItemData.FKState?;
            // The lifted == on the nullable enum is true only when a value is present and is the
            // zero member. For example, a condition plus a non-zero state gives Collapsed.
            return condition != null && state == default(SelectionItemData.FKState)
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
    public class ConditionAndFKStateToVisibilityConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new ConditionAndFKStateToVisibilityConverter();
        }
    }
    /// <summary>
    /// Maps a bound FKState to Visible when it matches the configured FKState, otherwise to
    /// Collapsed. This lets several elements each show for a different state.
    /// </summary>
    public class FKStateToVisibilityConverter : IValueConverter {
        /// <summary>
        /// Target state to compare against. If XAML never sets it, it stays at the enum's zero
        /// value.
        /// </summary>
        public SelectionItemData.FKState FKState { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A missing value hides the element instead of failing the cast below.
            if (value == null)
                return Visibility.Collapsed;
            // The unboxing cast throws InvalidCastException for any non-null value that is not an
            // FKState, DependencyProperty.UnsetValue included.
            return (SelectionItemData.FKState)value == FKState ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
    public class FKStateToVisibilityConverterExtension : MarkupExtension {
        /// <summary>
        /// Set in XAML on the extension. It is copied into the new converter when the extension is
        /// evaluated.
        /// </summary>
        public SelectionItemData.FKState FKState { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new FKStateToVisibilityConverter() { FKState = FKState };
        }
    }
    /// <summary>
    /// Hands the converter parameter (the menu to show) only to top-level tree nodes. Every other
    /// node gets null, so it has no menu.
    /// </summary>
    public class TreeListNodeToContextMenuConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // An empty row gets no menu.
            if (value == null)
                return null;
            // The direct cast throws InvalidCastException if the bound item is not a
            // SelectionItemData.
            var item = (SelectionItemData)value;
            // A Parent of -1 marks a root. For example, Parent 3 returns null, while Parent -1
            // returns the parameter unchanged.
            if (item.Parent != -1)
                return null;
            return parameter;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
    public class TreeListNodeToContextMenuConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new TreeListNodeToContextMenuConverter();
        }
    }
    /// <summary>
    /// Turns a parameter's Type into the text shown in editors. It prefers the name from
    /// ListsWithNamesValues.ParameterTypes and falls back to the type's short name.
    /// </summary>
    public class TypeToDisplayMemberConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var type = value as Type;
            // Values that are not Types, null included, show nothing.
            if (type == null)
                return null;
            // A type missing from the dictionary yields its plain Name, without namespace or
            // generic arguments. For example, a generic list type shows as "List`1".
            return ListsWithNamesValues.ParameterTypes.ContainsKey(type)
                ? ListsWithNamesValues.ParameterTypes[type]
                : type.Name;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
    public class TypeToDisplayMemberConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new TypeToDisplayMemberConverter();
        }
    }
}
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    /// <summary>
    /// Common base for wizard page view models, supplying view-model plumbing and a required
    /// Description text for each concrete page.
    /// </summary>
    public abstract class WizardPageBase : DevExpress.Mvvm.ViewModelBase {
        public abstract string Description { get; }
    }
}
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    using System;
    using System.Windows.Markup;
    using DevExpress.DataAccess.Native.UI;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;

    /// <summary>
    /// Builds the combined wizard settings object from XAML. The SQL and EF settings can be set as
    /// nested property elements.
    /// </summary>
    public class DataSourceWizardSettingsExtension : MarkupExtension {
        /// <summary>
        /// Both settings start with fresh default objects. An extension used without nested
        /// settings therefore still supplies non-null values.
        /// </summary>
        public DataSourceWizardSettingsExtension() {
            this.SqlWizardSettings = new SqlWizardSettings();
            this.EFWizardSettings = new EFWizardSettings();
        }

        public SqlWizardSettings SqlWizardSettings { get; set; }
        public EFWizardSettings EFWizardSettings { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            // The null fallback runs only when XAML set SqlWizardSettings to null explicitly. It
            // enables MultiQueryWizard, which the constructor's default object does not set.
            // EFWizardSettings passes through as is and may be null. Both references go into the
            // result without new instances being created here.
            return new DataSourceWizardSettings() { SqlWizardSettings = SqlWizardSettings ?? new SqlWizardSettings() { MultiQueryWizard = true }, EFWizardSettings = EFWizardSettings };
        }
    }
}
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Markup;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;

    /// <summary>
    /// XAML-friendly source for SqlWizardSettings, exposing its options as plain properties with
    /// defaults.
    /// </summary>
    public class SqlWizardSettingsExtension : MarkupExtension {
        /// <summary>
        /// These constructor values are the actual defaults. The DefaultValue attributes below only
        /// describe them to serializers and designers and must be kept in step with them.
        /// </summary>
        public SqlWizardSettingsExtension() {
            this.AvailableDataProviders = SqlDataProviders.All;
            this.DatabaseCredentialsSavingBehavior = SensitiveInfoSavingBehavior.Always;
            this.DisableNewConnections = false;
            this.EnableCustomSql = false;
            this.QueryBuilderDiagramView = true;
            this.LegacyMasterDetailEditor = false;
            this.QueryBuilderLight = false;
        }
        [
        DefaultValue(SqlDataProviders.All)]
        public SqlDataProviders AvailableDataProviders { get; set; }
        [
        DefaultValue(SensitiveInfoSavingBehavior.Always)]
        public SensitiveInfoSavingBehavior DatabaseCredentialsSavingBehavior { get; set; }

        [
        DefaultValue(false)]
        public bool DisableNewConnections { get; set; }

        [
        DefaultValue(false)]
        public bool EnableCustomSql { get; set; }

        /// <summary>
        /// Starts true in the constructor. With no DefaultValue attribute here, designers cannot
        /// tell that true is the default.
        /// </summary>
        public bool QueryBuilderDiagramView { get; set; }

        public bool LegacyMasterDetailEditor { get; set; }

        public bool QueryBuilderLight { get; set; }

        /// <summary>
        /// Copies each of the seven options into a new settings object at every evaluation. Options
        /// not copied, such as MultiQueryWizard, keep whatever SqlWizardSettings itself
        /// initializes.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new SqlWizardSettings() {
                AvailableDataProviders = AvailableDataProviders,
                DatabaseCredentialsSavingBehavior = DatabaseCredentialsSavingBehavior,
                DisableNewConnections = DisableNewConnections,
                EnableCustomSql = EnableCustomSql,
                LegacyMasterDetailEditor = LegacyMasterDetailEditor,
                QueryBuilderDiagramView = QueryBuilderDiagramView,
                QueryBuilderLight = QueryBuilderLight
            };
        }
    }
}
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Markup;
    using DevExpress.DataAccess.UI.Wizard;

    /// <summary>
    /// XAML-friendly source for EFWizardSettings, with only the browse-button option.
    /// </summary>
    public class EFWizardSettingsExtension : MarkupExtension {
        public EFWizardSettingsExtension() {
            this.ShowBrowseButton = false;
        }
        [
        DefaultValue(false)]
        public bool ShowBrowseButton { get; set; }

        /// <summary>
        /// Each evaluation returns a new settings object carrying the current ShowBrowseButton
        /// value.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new EFWizardSettings() {
                ShowBrowseButton = ShowBrowseButton
            };
        }
    }
}
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.DataAccess.Wizard.Views;

    /// <summary>
    /// View for the data source name page with no working members. Reading or writing
    /// DataSourceName, or calling ShowErrorMessage, throws NotSupportedException.
    /// </summary>
    public class ChooseDataSourceNamePage : IChooseDataSourceNamePageView {
        public string DataSourceName {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }
        public void ShowErrorMessage() {
            throw new NotSupportedException();
        }
    }
}
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using DevExpress.Data;
    using DevExpress.Data.Entity;
    using DevExpress.Data.Utils;
    using DevExpress.DataAccess.ConnectionParameters;
    using DevExpress.DataAccess.DataFederation;
    using DevExpress.DataAccess.Excel;
    using DevExpress.DataAccess.Native;
    using DevExpress.DataAccess.Native.Data;
    using DevExpress.DataAccess.Native.Sql.ConnectionProviders;
    using DevExpress.DataAccess.Native.UI;
    using DevExpress.DataAccess.Native.UI.Wizard;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.Wizard.Model;
    using DevExpress.DataAccess.Wizard.Native;
    using DevExpress.DataAccess.Wizard.Native.ModelAdapters;
    using DevExpress.DataAccess.Wizard.Presenters;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.DataAccess.Wizard.Views;
    using DevExpress.Entity.ProjectModel;
    using DevExpress.Utils;
    using DevExpress.Utils.IoC;
    using DevExpress.Utils.Native;

    /// <summary>
    /// Wizard client for the WPF UI. Its constructors fill defaults step by step before reaching
    /// the base class, and registration adds the page view models.
    /// </summary>
    public class DataSourceWizardUIClient<TModel> : DataSourceWizardClient<TModel> where TModel : class, IDataSourceModel {
        /// <summary>
        /// Shortest overload: no schema providers, no name creation service, and
        /// OperationMode.Both.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, null, null) {
        }
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, null, OperationMode.Both) {
        }
        /// <summary>
        /// Defaults to the light query builder and no display name provider.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode, SqlWizardOptions.QueryBuilderLight, (IDisplayNameProvider)null) {
        }
        /// <summary>
        /// Defaults to a new ExcelSchemaProvider and allows every data source type.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, IDisplayNameProvider displayNameProvider)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode, sqlWizardOptions, displayNameProvider, new ExcelSchemaProvider(), DataSourceTypes.All) {
        }
        /// <summary>
        /// Supplies Always for credential saving, a new CustomQueryValidator, and null data
        /// providers and directory patching.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes) 
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode, sqlWizardOptions, SensitiveInfoSavingBehavior.Always, displayNameProvider, excelSchemaProvider, dataSourceTypes, null, new CustomQueryValidator(), null) {
        }

        /// <summary>
        /// No credential-saving parameter here: Always is passed to the base no matter what else is
        /// given.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode, sqlWizardOptions, SensitiveInfoSavingBehavior.Always, displayNameProvider, excelSchemaProvider, dataSourceTypes, dataProviders, customQueryValidator, dataDirectoryPatchingService) { }
        /// <summary>
        /// The full overload, forwarding credential-saving behavior as given.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, SensitiveInfoSavingBehavior databaseCredentialsSavingBehavior, IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode, sqlWizardOptions, databaseCredentialsSavingBehavior, displayNameProvider, excelSchemaProvider, dataSourceTypes, dataProviders, customQueryValidator, dataDirectoryPatchingService) { }

        /// <summary>
        /// Derives the SQL options, credential-saving behavior and provider list from the settings
        /// object. Both wizardSettings and its SqlWizardSettings must be non-null, or the base call
        /// throws NullReferenceException.
        /// </summary>
        public DataSourceWizardUIClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode, DataSourceWizardSettings wizardSettings, IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode, wizardSettings.SqlWizardSettings.ToSqlWizardOptions(), wizardSettings.SqlWizardSettings.DatabaseCredentialsSavingBehavior, displayNameProvider, excelSchemaProvider, dataSourceTypes, wizardSettings.SqlWizardSettings.GetProvidersList(), customQueryValidator, dataDirectoryPatchingService) { }

        /// <summary>
        /// The container must be a ViewModelSourceIntegrityContainer. Guard.ArgumentMatchType
        /// rejects any other kind before anything is registered.
        /// </summary>
        public sealed override void RegisterDependencies(IntegrityContainer container) {
            var viewModelSourceIntegrityContainer = Guard.ArgumentMatchType<ViewModelSourceIntegrityContainer>(container, "container");
            // A null type set counts as every type, so the filter below has something to subtract
            // from.
            DataSourceTypes availableDataSourceTypes = DataSourceTypes ?? DataSourceTypes.All;

            // Without a DataSourcesProvider the types are left as they were, even if null. A
            // federated source is built over existing data sources, so when the provider lists
            // none, Federation is removed from the choices.
            if (DataSourcesProvider != null)
                DataSourceTypes = DataSourcesProvider.GetDataSources().Any()
                ? availableDataSourceTypes
                : new DataSourceTypes(availableDataSourceTypes.Except(new[] { DataSourceType.Federation }));

            // Types are adjusted first, so they are already narrowed when the base registration
            // runs.
            base.RegisterDependencies(container);
            // The static type of the argument picks the protected overload below. That overload
            // does the view-model mappings.
            RegisterDependencies(viewModelSourceIntegrityContainer);
        }

        /// <summary>
        /// Derived clients can override this to add or replace page mappings while using the typed
        /// container.
        /// </summary>
        protected virtual void RegisterDependencies(ViewModelSourceIntegrityContainer container) {
            base.RegisterDependencies(container);
            // Each line tells the container which page view model to create when the wizard asks
            // for a given page view interface. There is one mapping per page, covering every
            // source kind the wizard offers.
            container.RegisterViewModel<IChooseDataSourceTypePageView, ChooseDataSourceTypePage>();
            container.RegisterViewModel<IChooseDataSourceNamePageView, ChooseDataSourceNamePage>();
            container.RegisterViewModel<IChooseEFDataMemberPageView, ChooseEFDataMemberPage>();
            container.RegisterViewModel<IChooseEFConnectionStringPageView, ChooseEFConnectionStringPage>();
            container.RegisterViewModel<IChooseEFContextPageView, ChooseEFContextPage>();
            container.RegisterViewModel<IConfigureEFStoredProceduresPageView, ConfigureEFStoredProceduresPage>();
            container.RegisterViewModel<IConfigureEFConnectionStringPageView, ConfigureEFConnectionStringPage>();
            container.RegisterViewModel<IConnectionPropertiesPageView, ConnectionPropertiesPage>();
            container.RegisterViewModel<IChooseConnectionPageView, ChooseConnectionPage>();
            container.RegisterViewModel<ISaveConnectionPageView, SaveConnectionPage>();
            container.RegisterViewModel<IConfigureQueryPageView, ConfigureQueryPage>();
            container.RegisterViewModel<IConfigureFederatedQueryPageView, ConfigureFederatedQueryPage>();
            container.RegisterViewModel<IConfigureParametersPageView, ConfigureParametersPage>();
            container.RegisterViewModel<IMultiQueryConfigurePageView, MultiQueryConfigurePage>();
            container.RegisterViewModel<IMultiFederatedQueryConfigurePageView, MultiFederatedQueryConfigurePage>();
            container.RegisterViewModel<IMultiQueryConfigureParametersPageView, MultiQueryConfigureParametersPage>();
            container.RegisterViewModel<IChooseFilePageView, ChooseFilePage>();
            container.RegisterViewModel<IChooseFileOptionsPageView, ChooseFileOptionsPage>();
            container.RegisterViewModel<IChooseExcelFileDataRangePageView, ChooseExcelFileDataRangePage>();
            container.RegisterViewModel<IConfigureExcelFileColumnsPageView, ConfigureExcelFileColumnsPage>();
            container.RegisterViewModel<IChooseObjectAssemblyPageView, ChooseObjectAssemblyPage>();
            container.RegisterViewModel<IChooseObjectTypePageView, ChooseObjectTypePage>();
            container.RegisterViewModel<IChooseObjectMemberPageView, ChooseObjectMemberPage>();
            container.RegisterViewModel<IObjectMemberParametersPageView, ObjectMemberParametersPage>();
            container.RegisterViewModel<IChooseObjectBindingModePageView, ChooseObjectBindingModePage>();
            container.RegisterViewModel<IChooseObjectConstructorPageView, ChooseObjectConstructorPage>();
            container.RegisterViewModel<IObjectConstructorParametersPageView, ObjectConstructorParametersPage>();
            container.RegisterViewModel<IConfigureEFFiltersPageView, ConfigureEFFiltersPage>();
            container.RegisterViewModel<IChooseJsonConnectionPageView, ChooseJsonConnectionPage>();
            container.RegisterViewModel<IChooseJsonSourcePageView, ChooseJsonSourcePage>();
            container.RegisterViewModel<IConfigureJsonConnectionPageView, ConfigureJsonConnectionPage>();
            container.RegisterViewModel<ISaveJsonConnectionPageView, SaveJsonConnectionPage>();
            container.RegisterViewModel<IChooseJsonSchemaPageView, ChooseJsonSchemaPage>();
            container.RegisterViewModel<IChooseXPObjectSourceEntityTypePageView, ChooseXPObjectSourceEntityTypePage>();
            container.RegisterViewModel<IChooseXPObjectSourceConnectionTypePageView, ChooseXPObjectSourceConnectionTypePage>();
        }
    }
    #pragma warning disable 67
    /// <summary>
    /// Parameter service for contexts that have no parameters. It reports that none can be created
    /// and lists none, and its other members throw NotSupportedException. It implements the
    /// interface explicitly, so these members are reachable only through IParameterService.
    /// </summary>
    internal class FakeParameterService : ImmutableObject, IParameterService {
        string IParameterService.AddParameterString { get{ throw new NotSupportedException();} }
        /// <summary>
        /// Returning false tells callers not to offer parameter creation, so the throwing members
        /// below should not be reached through that path.
        /// </summary>
        bool IParameterService.CanCreateParameters { get{ return false; } }
        string IParameterService.CreateParameterString { get { throw new NotSupportedException(); } }
        /// <summary>
        /// An empty sequence rather than null lets callers enumerate without a null check.
        /// </summary>
        IEnumerable<IParameter> IParameterService.Parameters { get { return Enumerable.Empty<IParameter>(); } }
        void IParameterService.AddParameter(IParameter parameter) { throw new NotSupportedException(); }
        IParameter IParameterService.CreateParameter(Type type) { throw new NotSupportedException(); }
    }
    #pragma warning restore
}
