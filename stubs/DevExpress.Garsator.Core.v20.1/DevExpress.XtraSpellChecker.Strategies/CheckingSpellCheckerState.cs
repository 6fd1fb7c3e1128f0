// Stand-in for the spell checker's checking state (absent framework).
namespace DevExpress.XtraSpellChecker.Strategies {
    public class CheckingSpellCheckerState : SpellCheckerStateBase {
        public CheckingSpellCheckerState(AsyncSearchStrategyBase strategy) {
        }
        protected AsyncSearchStrategyBase SearchStrategy { get; set; }
        protected string CheckedWord { get; set; }
        protected virtual bool ShouldProcessWordWithoutChecking() {
            return default;
        }
        protected virtual StrategyState DoOperationCore() {
            return default;
        }
    }
}
