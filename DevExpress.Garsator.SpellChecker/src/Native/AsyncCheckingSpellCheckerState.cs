/*
 * Checking state for as-you-type spelling that skips over-long words and words in the ignore list
 * without a dictionary lookup. It can end a run early through an overridable stop hook that is
 * checked before every step.
 */
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraSpellChecker.Strategies;
using System;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class AsyncCheckingSpellCheckerState : CheckingSpellCheckerState {
		public AsyncCheckingSpellCheckerState(AsyncSearchStrategy strategy) : base(strategy) { }
		AsyncSearchStrategy SearchStrategy {
			get { return base.SearchStrategy as AsyncSearchStrategy; }
		}
		IIgnoreList IgnoreList {
			get { return SearchStrategy.IgnoreList; }
		}
		protected override bool ShouldProcessWordWithoutChecking() {
			// When the compatibility switch is on, words longer than the limit count as processed
			// without being checked.
			if(SpellCheckerCompatibility.LimitMaxWordLengthOnCheckAsYouType && CheckedWord.Length > SpellCheckerCompatibility.MaxWordLength)
				return true;
			// The ignore list is queried with the word's start, the current position and the word
			// text together.
			return IgnoreList.Contains(
				SearchStrategy.WordStartPosition,
				SearchStrategy.CurrentPosition,
				SearchStrategy.CheckedWord);
		}
		/// <summary>
		/// Never stops by default. Subclasses override it to end checking.
		/// </summary>
		protected virtual bool ShouldStopChecking() {
			return false;
		}
		protected override StrategyState DoOperationCore() {
			// When a stop is requested, the step reports Completed without the base processing the
			// current word.
			if(ShouldStopChecking())
				return StrategyState.Completed;
			return base.DoOperationCore();
		}
	}
}
