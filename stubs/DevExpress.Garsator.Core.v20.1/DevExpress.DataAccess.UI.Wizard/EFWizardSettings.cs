// Stand-in for the control suite's EF wizard settings (absent framework).
using DevExpress.DataAccess.Wizard;

namespace DevExpress.DataAccess.UI.Wizard {
    public class EFWizardSettings {
        public bool ShowBrowseButton { get; set; }
        public EFWizardOptions ToEFWizardOptions() { return default; }
    }
}
