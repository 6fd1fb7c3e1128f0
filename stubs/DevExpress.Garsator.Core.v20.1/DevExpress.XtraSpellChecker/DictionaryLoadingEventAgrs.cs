// Stand-in for the spell checker's dictionary-loading event arguments (absent framework).
using System;
namespace DevExpress.XtraSpellChecker {
    public class DictionaryLoadingEventAgrs : EventArgs {
        public bool Handled { get; set; }
    }
}
