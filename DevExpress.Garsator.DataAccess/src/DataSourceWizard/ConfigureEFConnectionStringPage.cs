/*
 * View model for the Entity Framework connection step of the data source wizard. Changes to each
 * of the four bindable connection settings raise ConnectionParametersChanged. The wizard reports
 * whether saving is possible through SetCanSaveToStorage, and that call also sets the matching
 * save choice.
 */
using System;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ConfigureEFConnectionStringPage : WizardPageBase, IConfigureEFConnectionStringPageView {
        public event EventHandler ConnectionParametersChanged;

        public override string Description {
            get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizard_ConfigureEFConnectionPage_Description); }
        }

        [BindableProperty(OnPropertyChangedMethodName = nameof(RaiseConnectionParametersChanged))]
        public virtual bool UseDefaultConnectionString { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(RaiseConnectionParametersChanged))]
        public virtual bool ShouldSaveConnectionString { get; set; }

        public virtual bool CanSaveConnectionString { get; protected set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(RaiseConnectionParametersChanged))]
        public virtual string ConnectionName { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(RaiseConnectionParametersChanged))]
        public virtual string ConnectionString { get; set; }

        protected void RaiseConnectionParametersChanged() {
            // Do invokes the event only when a handler is attached, so raising the event with no
            // listeners does nothing.
            ConnectionParametersChanged.Do(x => x((this), EventArgs.Empty));
        }

        void IConfigureEFConnectionStringPageView.SetCanSaveToStorage(bool value) {
            CanSaveConnectionString = value;

            // The OR only turns saving on, never off. If saving was unchecked and storage becomes
            // available, it becomes true and raises ConnectionParametersChanged through its
            // bindable callback. If storage becomes unavailable, an earlier true stays true.
            ShouldSaveConnectionString |= CanSaveConnectionString;
        }
    }
}
