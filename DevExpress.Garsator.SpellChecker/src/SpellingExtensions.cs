/*
 * Extension methods that find the spelling error at a text position or screen point of an editor
 * and return the commands offered for it. They look up the editor's check-as-you-type behavior,
 * scan its error list and hand a match to the spell checker's GetCommandsByError; any miss yields
 * an empty sequence rather than null.
 */
using System.Windows;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.Garsator.SpellChecker.Native;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Garsator.SpellChecker {
	public static class SpellingExtensions {
		/// <summary>
		/// Linear scan that returns the first error whose range contains position, with both ends
		/// inclusive. For an error from 5 to 9, positions 5 and 9 match and 10 does not. A null
		/// error list yields null.
		/// </summary>
		static SpellCheckErrorBase GetSpellCheckError(CheckAsYouTypeBehavior behavior, Position position) {
			ArrayList errorList = behavior.SearchStrategy.ErrorList;
			if (errorList == null)
				return null;
			for (int i = 0; i < errorList.Count; i++) {
				SpellCheckErrorBase error = (SpellCheckErrorBase)errorList[i];
				if (Position.IsGreaterOrEqual(position, error.StartPosition) &&
					Position.IsLessOrEqual(position, error.FinishPosition)) 
					return error;
			}
			return null;
		}
		static SpellCheckErrorBase GetSpellCheckError(CheckAsYouTypeBehavior behavior, Point point) {
			// When the adapter maps the point to no position, no error is looked up.
			Position position = behavior.Adapter.GetPositionFromPoint(point);
			if (position == null) {
				return null;
			}

			return GetSpellCheckError(behavior, position);
		}

		public static IEnumerable<SpellCheckerCommand> GetErrorOperationCommands(this DependencyObject editor, Position position) {
			Guard.ArgumentNotNull(editor, "editor");
			Guard.ArgumentNotNull(position, "position");
			var behavior = BehaviorHelper.Instance.TryGetBehavior(editor);
			// Commands are only offered while the behavior is activated; an editor without a
			// behavior also gets the empty result.
			if (behavior != null && behavior.IsActivated) {
				SpellCheckErrorBase error = GetSpellCheckError(behavior, position);
				if (error != null)
					return behavior.SpellChecker.GetCommandsByError(behavior.OperationManager, error);
			}
			return System.Linq.Enumerable.Empty<SpellCheckerCommand>();
		}
		public static IEnumerable<SpellCheckerCommand> GetErrorOperationCommands(this DependencyObject editor, int position) {
			// Integer offsets are wrapped in IntPosition and go through the Position overload,
			// including its argument checks.
			return GetErrorOperationCommands(editor, new IntPosition(position));
		}
		public static IEnumerable<SpellCheckerCommand> GetErrorOperationCommands(this DependencyObject editor, Point point) {
			Guard.ArgumentNotNull(editor, "editor");
			var behavior = BehaviorHelper.Instance.TryGetBehavior(editor);
			if (behavior != null && behavior.IsActivated) {
				SpellCheckErrorBase error = GetSpellCheckError(behavior, point);
				if (error != null)
					return behavior.SpellChecker.GetCommandsByError(behavior.OperationManager, error);
			}
			return System.Linq.Enumerable.Empty<SpellCheckerCommand>();
		}
	}
}
