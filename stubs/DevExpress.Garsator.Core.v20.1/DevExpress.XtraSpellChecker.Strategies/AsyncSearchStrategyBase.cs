// Stand-in for the spell checker's background search strategy base (absent framework).
using System.Collections;
using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Native;
namespace DevExpress.XtraSpellChecker.Strategies {
    public class AsyncSearchStrategyBase {
        /// <summary>
        /// The spell checker argument is dropped in this stub, so SpellChecker stays null until
        /// set, unlike the library, which keeps the checker it is given.
        /// </summary>
        public AsyncSearchStrategyBase(SpellCheckerBase spellChecker) {
        }
        public SpellCheckerBase SpellChecker { get; set; }
        public OptionsSpellingBase OptionsSpelling { get; set; }
        public ArrayList ErrorList { get; set; }
        public Position WordStartPosition { get; set; }
        public Position CurrentPosition { get; set; }
        public string CheckedWord { get; set; }
        protected virtual SpellCheckerStateBase CreateAsyncCheckingState(StrategyState state) {
            return default;
        }
        protected virtual SpellCheckerRulesController CreateAsyncRulesController() {
            return default;
        }
        protected virtual OptionsSpellingBase CreateOptionsSpelling() {
            return default;
        }
        protected internal virtual void OnAfterCheck(StopCheckingReason reason) {
        }
        protected void RaiseAfterCheck() {
        }
        protected void Reset() {
        }
    }
}
