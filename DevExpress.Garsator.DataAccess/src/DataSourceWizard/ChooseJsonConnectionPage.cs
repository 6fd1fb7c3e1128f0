/*
 * Backs the wizard step where the user picks an existing JSON connection or chooses to create a
 * new one. The wizard side fills the list through SetConnections, which also preselects the first
 * name, and reads the choice back through ExistingConnectionName. A change to either bound
 * property raises Changed so listeners can re-check the page.
 */
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ChooseJsonConnectionPage : WizardPageBase, IChooseJsonConnectionPageView {
        public event EventHandler Changed;
        /// <summary>
        /// AllowCreateNewConnection is fixed at true with no setter, so this always returns the
        /// first-run description.
        /// </summary>
        public override string Description => AllowCreateNewConnection ? DataAccessUILocalizer.GetString(DataAccessUIStringId.WizardChooseJsonConnectionPageDescriptionFirstRun) : DataAccessUILocalizer.GetString(DataAccessUIStringId.WizardChooseJsonConnectionPageDescriptionSecondRun);
        /// <summary>
        /// The POCO proxy calls RaiseChanged after each assignment to this property.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
        public virtual bool ShouldCreateNewConnection { get; set; }
        [BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
        public virtual string SelectedConnection { get; set; }
        public virtual IEnumerable<string> AvailableConnections { get; protected set; }
        protected void RaiseChanged() {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        string IChooseConnectionPageView.ExistingConnectionName {
            get { return SelectedConnection; }
        }
        void IChooseConnectionPageView.SetConnections(IEnumerable<string> connectionNames) {
            AvailableConnections = connectionNames;
            // An empty list leaves SelectedConnection null.
            SelectedConnection = AvailableConnections.FirstOrDefault();
        }
        void IChooseConnectionPageView.SetSelectedConnection(string connectionName) {
            SelectedConnection = connectionName;
        }
        public bool AllowCreateNewConnection { get; } = true;
    }
}
