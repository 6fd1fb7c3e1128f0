/*
 * Backs a yes/no step that asks whether the default data layer is used and exposes the answer as
 * UseDefaultDataLayer. The description is a fixed, non-localized question.
 */
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using System;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ChooseXPObjectSourceConnectionTypePage : WizardPageBase, IChooseXPObjectSourceConnectionTypePageView {
        public event EventHandler Changed;
        public override string Description => "Do you want to use the default data layer?";
        public ChooseXPObjectSourceConnectionTypePage() {
            if(string.IsNullOrEmpty(Description)) {
                Changed(this, EventArgs.Empty);
            }
        }
        public virtual bool UseDefaultDataLayer { get; set; }
    }
}
