/*
 * Rules controller for the as-you-type strategy that supplies its own error class manager and
 * serializes handling of option changes.
 */
using DevExpress.XtraSpellChecker.Native;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Strategies;
using System;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class AsyncSpellCheckerRulesController : SpellCheckerRulesController {
		public AsyncSpellCheckerRulesController(AsyncSearchStrategy strategy, OptionsSpellingBase optionsSpelling) : base(strategy, optionsSpelling) { }
		protected override SpellCheckerErrorClassManager CreateErrorClassManager() {
			return new AsyncSpellCheckerErrorClassManager();
		}
		public override void OnSpellCheckerOptionsChanged(object sender, EventArgs e) {
			// Handling runs under a lock on this instance, so it cannot interleave with other code
			// that locks the same controller.
			lock(this) {
				base.OnSpellCheckerOptionsChanged(sender, e);
			}
		}
	}
}
