// Stand-in for the spell checker's dictionary base (absent framework).
using System;
using System.Globalization;
namespace DevExpress.XtraSpellChecker {
    public class DictionaryBase : ISpellCheckerDictionary {
        public CultureInfo Culture { get; set; }
        public event EventHandler<DictionaryLoadingEventAgrs> DictionaryLoading;
    }
}
