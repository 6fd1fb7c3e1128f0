// Stand-in for the spell checker's rules controller (absent framework).
using System;
using DevExpress.XtraSpellChecker.Strategies;
using DevExpress.XtraSpellChecker.Native;
namespace DevExpress.XtraSpellChecker.Rules {
    public class SpellCheckerRulesController {
        public SpellCheckerRulesController(AsyncSearchStrategyBase strategy, OptionsSpellingBase optionsSpelling) {
        }
        protected virtual SpellCheckerErrorClassManager CreateErrorClassManager() {
            return default;
        }
        public virtual void OnSpellCheckerOptionsChanged(object sender, EventArgs e) {
        }
    }
}
