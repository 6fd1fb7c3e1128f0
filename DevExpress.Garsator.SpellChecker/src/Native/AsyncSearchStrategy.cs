/*
 * Search strategy for as-you-type checking. It creates the async checking state, the rules
 * controller and the options types defined alongside it, and resolves the ignore list for the edit
 * control it is assigned.
 */
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Native;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Strategies;
using System.Windows.Controls;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class AsyncSearchStrategy : AsyncSearchStrategyBase {
		public AsyncSearchStrategy(SpellCheckerBase spellChecker) : base(spellChecker) { }
		protected internal OptionsSpelling OptionsSpelling {
			get { return base.OptionsSpelling as OptionsSpelling; }
		}
		internal IIgnoreList IgnoreList {
			// Looked up from the spell checker on every access, so it follows whatever control
			// EditControl holds at that moment.
			get { return SpellChecker.GetIgnoreListCore(EditControl); }
		}
		internal Control EditControl { get; set; }
		protected override SpellCheckerStateBase CreateAsyncCheckingState(StrategyState state) {
			return new AsyncCheckingSpellCheckerState(this);
		}
		protected override SpellCheckerRulesController CreateAsyncRulesController() {
			return new AsyncSpellCheckerRulesController(this, OptionsSpelling);
		}
		protected override OptionsSpellingBase CreateOptionsSpelling() {
			return new OptionsSpelling();
		}
		protected internal override void OnAfterCheck(StopCheckingReason reason) {
			// The after-check event is raised before Reset, so handlers run while the finished
			// run's state is still in place.
			RaiseAfterCheck();
			Reset();
		}
	}
}
