/*
 * Forwards parameter renames from an EF parameters editor to a filter view model. The behavior
 * listens to the editor's RenameParameter event only while attached. It passes the old and new
 * names to whichever view model is bound when the rename happens.
 */
using System.Windows;
using DevExpress.DataAccess.UI.EntityFramework;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class ConfigureEFFiltersPageParametersEditorBehavior : Behavior<EFParametersEditor> {
        public static readonly DependencyProperty ViewModelProperty;

        static ConfigureEFFiltersPageParametersEditorBehavior() {
            DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<ConfigureEFFiltersPageParametersEditorBehavior>.New()
                .Register(x => x.ViewModel, out ViewModelProperty, (DBSetFilterViewModel)null);
        }

        public DBSetFilterViewModel ViewModel {
            get { return (DBSetFilterViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.RenameParameter += OnRenameParameter;
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.RenameParameter -= OnRenameParameter;
        }

        void OnRenameParameter(object sender, RenameParameterEventArgs e) {
            // A rename that arrives before a view model is bound is dropped, not queued.
            if (ViewModel == null)
                return;
            ViewModel.OnRenameParameter(e.OldName, e.NewName);
        }
    }
}
