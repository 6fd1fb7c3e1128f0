/*
 * Drives editing in the EF filters grid. While attached, it handles three table view events. A
 * pending cell change is committed at once. Choosing a DBSet name for a row whose filter string is
 * empty opens the filter editor dialog. Opening the DBSet name editor fills its lookup list from
 * the view model. The dialog accessor, message box accessor and parameter service arrive through
 * bindable dependency properties and are handed to a new FilterView2 for each filter edit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.DataAccess.UI.EntityFramework;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.LookUp;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class EFFiltersTableViewBehavior : Behavior<TableView> {
        public static readonly DependencyProperty FiltersViewModelProperty;
        public static readonly DependencyProperty FilterStringEditorDialogAccessorProperty;
        public static readonly DependencyProperty MessageBoxAccessorProperty;
        public static readonly DependencyProperty ParameterServiceProperty;

        private static readonly string DBSetNamePropertyName;

        static EFFiltersTableViewBehavior() {
            // The name is taken from an expression rather than a literal, so the column checks
            // below follow the DBSetName property.
            DBSetNamePropertyName = ExpressionHelper.GetPropertyName<DBSetFilterViewModel, string>(x => x.DBSetName);

            var dependencyPropertyRegistrator = DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<EFFiltersTableViewBehavior>.New();
            dependencyPropertyRegistrator.Register(d => d.FiltersViewModel, out FiltersViewModelProperty, (EFFiltersViewModel)null);
            dependencyPropertyRegistrator.Register(d => d.FilterStringEditorDialogAccessor, out FilterStringEditorDialogAccessorProperty, (IFilterStringEditorDialogAccessor)null);
            dependencyPropertyRegistrator.Register(d => d.MessageBoxAccessor, out MessageBoxAccessorProperty, (IMessageBoxAccessor)null);
            dependencyPropertyRegistrator.Register(d => d.ParameterService, out ParameterServiceProperty, (IParameterService)null);
        }

        public EFFiltersViewModel FiltersViewModel {
            get { return (EFFiltersViewModel)GetValue(FiltersViewModelProperty); }
            set { SetValue(FiltersViewModelProperty, value); }
        }
        public IFilterStringEditorDialogAccessor FilterStringEditorDialogAccessor {
            get { return (IFilterStringEditorDialogAccessor)GetValue(FilterStringEditorDialogAccessorProperty); }
            set { SetValue(FilterStringEditorDialogAccessorProperty, value); }
        }
        public IMessageBoxAccessor MessageBoxAccessor {
            get { return (IMessageBoxAccessor)GetValue(MessageBoxAccessorProperty); }
            set { SetValue(MessageBoxAccessorProperty, value); }
        }
        public IParameterService ParameterService {
            get { return (IParameterService)GetValue(ParameterServiceProperty); }
            set { SetValue(ParameterServiceProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.CellValueChanging += OnCellValueChanging;
            AssociatedObject.CellValueChanged += OnCellValueChanged;
            AssociatedObject.ShownEditor += OnShownEditor;
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.CellValueChanging -= OnCellValueChanging;
            AssociatedObject.CellValueChanged -= OnCellValueChanged;
            AssociatedObject.ShownEditor -= OnShownEditor;
         }

        void OnCellValueChanging(object sender, CellValueChangedEventArgs e) {
            var view = (TableView)sender;
            // Commits the edit as soon as the value starts to change, rather than waiting for the
            // cell to lose focus.
            view.CommitEditing();
        }
        void OnCellValueChanged(object sender, CellValueChangedEventArgs e) {
            // Without a view model there is nothing to edit, so the event is ignored.
            if (FiltersViewModel == null)
                return;
            if (e.Column.FieldName == DBSetNamePropertyName) {
                var row = (DBSetFilterViewModel)e.Row;
                // Only a row whose filter string is still null or empty gets the dialog. A row
                // that already has a filter keeps it when its DBSet changes.
                if(row != null && string.IsNullOrEmpty(row.Filter.FilterString))
                    FiltersViewModel.EditFilter(()=>new FilterView2(ParameterService, FilterStringEditorDialogAccessor, MessageBoxAccessor), row);
            }
        }

        void OnShownEditor(object sender, EditorEventArgs e) {
            // Without a view model there is no list of DBSets, so the editor is left as is.
            if(FiltersViewModel == null)
                return;
            if (e.Column.FieldName == DBSetNamePropertyName) {
                var editor = (LookUpEdit)e.Editor;
                IEnumerable<string> availableItems = FiltersViewModel.AvailableDBSets;
                // Unless the text is still the localized placeholder, the current value is placed
                // first and merged with the available DBSets, so the row's own DBSet stays
                // selectable. Union drops duplicates while keeping first-seen order. For example,
                // text "Orders" with available {"Customers","Orders"} gives
                // {"Orders","Customers"}.
                if (editor.Text != DataAccessUILocalizer.GetString(DataAccessUIStringId.EFFiltersWizardPageTableNameDefaultValue))
                    availableItems = editor.Text.Yield().Union(availableItems);                
                editor.ItemsSource = availableItems;
            }
        }
    }
}
