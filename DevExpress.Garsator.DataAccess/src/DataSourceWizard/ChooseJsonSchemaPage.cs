/*
 * Backs the step where the user picks which node of a JSON schema becomes the data root.
 * Initialize flattens the whole schema once into root, keeps the candidate roots and derives
 * Schema from RootElement. Later edits to RootElement rerun the same derivation through the POCO
 * change callback.
 */
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ChooseJsonSchemaPage : WizardPageBase, IChooseJsonSchemaPageView {
        JsonSchemaNode[] root;
        public override string Description => DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.JsonDataSource_ChooseSchema_Description);
        
        JsonSchemaNode[] IChooseJsonSchemaPageView.Schema { get { return root; } }
        public virtual JsonSchemaNode[] Schema { get; protected set; }
        public virtual string RootElement { get; set; }
        public virtual IEnumerable<string> Roots { get; protected set; }
        
        void IChooseJsonSchemaPageView.Initialize(JsonSchemaNode schema, string rootElement, string[] roots) {
            root = schema.GetFlatModel();
            Roots = roots.ToList();
            RootElement = rootElement;
            // An empty RootElement shows the whole flat model; otherwise the first node whose full
            // name matches is flattened again, and First throws if no node matches.
            Schema = string.IsNullOrEmpty(RootElement) ? root : root.First(node => node.GetFullName() == RootElement).GetFlatModel();
        }
        protected void OnRootElementChanged() {
            Schema = string.IsNullOrEmpty(RootElement) ? root : root.First(node => node.GetFullName() == RootElement).GetFlatModel();
        }
    }
}
