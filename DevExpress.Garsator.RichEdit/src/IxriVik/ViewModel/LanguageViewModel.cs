/*
 * View model for a language dialog. It copies the controller's language and proofing flag into
 * bindable properties and offers all cultures with a non-empty name, sorted by display name, as
 * choices. Edits stay in the view model until ApplyChanges writes both values back and has the
 * controller apply them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.IxriVik.Forms;
using System.ComponentModel.DataAnnotations;
namespace DevExpress.IxriVik.ViewModel {
    [POCOViewModel]
    public class LanguageViewModel {
        private LanguageFormController controller;
        public static LanguageViewModel Create(LanguageFormController controller) {
            // ViewModelSource builds a runtime subclass whose virtual properties raise change
            // notifications; the protected constructor makes this factory the way in.
            return ViewModelSource.Create(() => new LanguageViewModel(controller));
        }
        protected LanguageViewModel(LanguageFormController controller) {
            FillListCultureInfo();
            this.controller = controller;
            this.CurrentCulture = controller.Language;
            this.NoProof = controller.NoProof;
        }
        public virtual CultureInfo CurrentCulture { get; set; }
        public virtual bool? NoProof { get; set; }
        public List<CultureInfo> Items { get; set; }
        void FillListCultureInfo() {
            // Dropping empty names excludes the invariant culture from the list.
            this.Items = CultureInfo.GetCultures(CultureTypes.AllCultures)
                .Where(x => !string.IsNullOrEmpty(x.Name))
                .OrderBy(x => x.DisplayName)
                .ToList();
        }
        /// <summary>
        /// Both values must reach the controller before its ApplyChanges runs, or the old settings
        /// would be applied.
        /// </summary>
        public void ApplyChanges() {
            controller.Language = CurrentCulture;
            controller.NoProof = this.NoProof;
            controller.ApplyChanges();
        }
    }
}
