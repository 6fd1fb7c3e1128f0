// Stand-in for the spell checker's base (absent framework).
using System.Collections.Generic;
using System.Windows.Controls;
namespace DevExpress.XtraSpellChecker {
    /// <summary>
    /// Both methods return null in this stub rather than an ignore list or a sequence of correction
    /// commands.
    /// </summary>
    public class SpellCheckerBase {
        public IIgnoreList GetIgnoreListCore(Control editControl) {
            return default;
        }
        public IEnumerable<SpellCheckerCommand> GetCommandsByError(object operationManager, SpellCheckErrorBase error) {
            return default;
        }
    }
}
