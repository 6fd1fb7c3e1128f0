/*
 * Provides XAML markup extensions that declare a spell-checker dictionary inline. Each extension
 * holds plain settable properties and copies them into a new dictionary source of its matching
 * kind when CreateDictionarySource is called. The three extensions differ only in which source
 * they build, and the ISpell variant also carries GrammarUri.
 */
using System;
using System.Globalization;
using System.Text;


namespace DevExpress.Garsator.SpellChecker {
    public class SpellCheckerISpellDictionaryExtension : DictionaryMarkupExtension {
        public CultureInfo Culture { get; set; }
        public Uri DictionaryUri { get; set; }
        public Uri GrammarUri { get; set; }
        public Encoding Encoding { get; set; }
        public Uri AlphabetUri { get; set; }
        /// <summary>
        /// Values are copied at the time of the call, so later changes to the extension do not
        /// reach a source that was already created.
        /// </summary>
        protected override DictionarySourceBase CreateDictionarySource() {
            return new SpellCheckerISpellDictionarySource() { Culture = Culture, DictionaryUri = DictionaryUri, GrammarUri = GrammarUri, Encoding = Encoding, AlphabetUri = AlphabetUri };
        }
    }
    public class SpellCheckerDictionaryExtension : DictionaryMarkupExtension {
        public CultureInfo Culture { get; set; }
        public Uri DictionaryUri { get; set; }
        public Encoding Encoding { get; set; }
        public Uri AlphabetUri { get; set; }
        /// <summary>
        /// Null properties are copied as null, so a source built here has whatever the extension
        /// held at the moment of the call.
        /// </summary>
        protected override DictionarySourceBase CreateDictionarySource() {
            return new SpellCheckerDictionarySource() { Culture = Culture, DictionaryUri = DictionaryUri, Encoding = Encoding, AlphabetUri = AlphabetUri };
        }
    }
    public class SpellCheckerCustomDictionaryExtension : DictionaryMarkupExtension {
        public CultureInfo Culture { get; set; }
        public Uri DictionaryUri { get; set; }
        public Encoding Encoding { get; set; }
        public Uri AlphabetUri { get; set; }
        /// <summary>
        /// Each call builds a new source object, so two calls give two separate sources with the
        /// same settings.
        /// </summary>
        protected override DictionarySourceBase CreateDictionarySource() {
            return new SpellCheckerCustomDictionarySource() { Culture = Culture, DictionaryUri = DictionaryUri, Encoding = Encoding, AlphabetUri = AlphabetUri };
        }
    }
}
