// Stand-in for the spell checker's check-as-you-type behavior (absent framework).
using DevExpress.Garsator.SpellChecker.Native;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Strategies;
namespace DevExpress.Garsator.SpellChecker {
    public class CheckAsYouTypeBehavior {
        public AsyncSearchStrategyBase SearchStrategy { get; set; }
        public IEditControlAdapter Adapter { get; set; }
        public bool IsActivated { get; set; }
        public SpellCheckerBase SpellChecker { get; set; }
        public object OperationManager { get; set; }
    }
}
