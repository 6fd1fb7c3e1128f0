/*
 * Wraps spell-checker dictionaries in WPF Freezable sources. Each source holds the URIs and
 * settings for one dictionary as dependency properties. It builds its dictionary through
 * CreateDictionary and fills it in LoadCore from the dictionary stream it is handed, plus the
 * extra streams it opens from its own URIs, such as an alphabet or grammar file. CaseSensitive and
 * Encoding changes are pushed straight into the dictionary once it exists. Derived sources reuse a
 * parent's loading and swap the dictionary type; the custom-dictionary source also skips loading
 * when no URI is set locally and records the file path.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Baml2006;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Resources;
using DevExpress.XtraSpellChecker;
using DevExpress.Garsator.SpellChecker.Native;
using System.Text;
using DevExpress.Mvvm.Native;
namespace DevExpress.Garsator.SpellChecker
{
    /// <summary>
    /// Source for a SpellCheckerDictionary, which is loaded from a word stream together with a
    /// required alphabet stream.
    /// </summary>
    public class SpellCheckerDictionarySource : DictionarySource<SpellCheckerDictionary>
    {
        /// <summary>
        /// Changes run through ValidateUri; the URI is only turned into a stream when LoadCore
        /// runs.
        /// </summary>
        public static readonly DependencyProperty AlphabetUriProperty = DependencyProperty.Register("AlphabetUri", typeof(Uri), typeof(SpellCheckerDictionarySource), new PropertyMetadata(new PropertyChangedCallback(ValidateUri)));

        /// <summary>
        /// Defaults to false; the callback copies each later change into the dictionary if one has
        /// already been created.
        /// </summary>
        public static readonly DependencyProperty CaseSensitiveProperty = DependencyProperty.Register("CaseSensitive", typeof(bool), typeof(SpellCheckerDictionarySource), new PropertyMetadata(false, new PropertyChangedCallback(OnCaseSensitiveChanged)));

        /// <summary>
        /// No default value is given, so Encoding starts as null, and a null set later is passed on
        /// to the dictionary as is.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(Encoding), typeof(SpellCheckerDictionarySource), new PropertyMetadata(new PropertyChangedCallback(OnEncodingChanged)));

        public SpellCheckerDictionarySource() { }

        public Uri AlphabetUri {
            get {
                return (Uri)GetValue(AlphabetUriProperty);
            }
            set {
                SetValue(AlphabetUriProperty, value);
            }
        }

        /// <summary>
        /// A value set while Dictionary is still null is not applied by this callback; it returns
        /// without effect.
        /// </summary>
        static void OnCaseSensitiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpellCheckerDictionarySource source = (SpellCheckerDictionarySource)d;
            if (source.Dictionary != null)
            {
                source.Dictionary.CaseSensitive = (bool)e.NewValue;
            }
        }
        public bool CaseSensitive {
            get { return (bool)GetValue(CaseSensitiveProperty); }
            set { SetValue(CaseSensitiveProperty, value); }
        }
        static void OnEncodingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpellCheckerDictionarySource source = (SpellCheckerDictionarySource)d;
            if (source.Dictionary != null)
            {
                source.Dictionary.Encoding = (Encoding)e.NewValue;
            }
        }
        public Encoding Encoding
        {
            get { return (Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }
        /// <summary>
        /// Opens the alphabet from AlphabetUri, reports a missing one through UriValidator, then
        /// loads words and alphabet together. Only the alphabet stream is closed here, in finally,
        /// so a failing Load still releases it; dictionaryStream is not closed by this method.
        /// </summary>
        internal override void LoadCore(Stream dictionaryStream)
        {
            Stream alphabetStream = GetStream(AlphabetUri);
            if (alphabetStream == null)
            {
                UriValidator.RaiseResourceNotFoundException(AlphabetUri);
            }
            try
            {
                Dictionary.Load(dictionaryStream, alphabetStream);
            }
            finally
            {
                alphabetStream.Close();
            }
        }
        /// <summary>
        /// Factory for the dictionary instance; derived sources override it to return a subtype
        /// while reusing this LoadCore.
        /// </summary>
        internal override SpellCheckerDictionary CreateDictionary()
        {
            return new SpellCheckerDictionary();
        }

        /// <summary>
        /// Freezable copies are created through CreateInstanceCore, so each derived source
        /// overrides it to keep its own type on clones.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new SpellCheckerDictionarySource();
        }
    }

    /// <summary>
    /// Source for a SpellCheckerCustomDictionary; it loads like its base class but may be left
    /// without any URI.
    /// </summary>
    public class SpellCheckerCustomDictionarySource : SpellCheckerDictionarySource
    {
        public SpellCheckerCustomDictionarySource() { }
        internal override SpellCheckerDictionary CreateDictionary()
        {
            return new SpellCheckerCustomDictionary();
        }
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new SpellCheckerCustomDictionarySource();
        }
        protected override void Load()
        {
            // ReadLocalValue sees only values set directly on this object, bindings included, not
            // defaults or style values, so a URI supplied only by a style does not count here.
            bool hasDictionaryUri = ReadLocalValue(DictionaryUriProperty) != DependencyProperty.UnsetValue;
            bool hasAlphabetUri = ReadLocalValue(AlphabetUriProperty) != DependencyProperty.UnsetValue;
            // With neither URI set locally, loading is skipped entirely; either one alone is
            // enough to go on to base.Load.
            if (!hasDictionaryUri && !hasAlphabetUri) return;
            base.Load();
        }
        internal override void LoadCore(Stream dictionaryStream)
        {
            // A FileStream's Name is stored as DictionaryPath after the base load; for any other
            // stream type the cast yields null, Do does nothing and DictionaryPath keeps its
            // previous value.
            base.LoadCore(dictionaryStream);
            (dictionaryStream as FileStream).Do(s => Dictionary.DictionaryPath = s.Name);
        }
    }

    /// <summary>
    /// Source for a SpellCheckerISpellDictionary, loaded from a word stream, a required grammar
    /// stream and an optional alphabet stream. It registers its own AlphabetUri, CaseSensitive and
    /// Encoding properties because it does not derive from SpellCheckerDictionarySource.
    /// </summary>
    public class SpellCheckerISpellDictionarySource : DictionarySource<SpellCheckerISpellDictionary>
    {
        public static readonly DependencyProperty GrammarUriProperty = DependencyProperty.Register("GrammarUri", typeof(Uri), typeof(SpellCheckerISpellDictionarySource), new PropertyMetadata(new PropertyChangedCallback(ValidateUri)));
        public static readonly DependencyProperty AlphabetUriProperty = DependencyProperty.Register("AlphabetUri", typeof(Uri), typeof(SpellCheckerISpellDictionarySource), new PropertyMetadata(new PropertyChangedCallback(ValidateUri)));
        public static readonly DependencyProperty CaseSensitiveProperty = DependencyProperty.Register("CaseSensitive", typeof(bool), typeof(SpellCheckerISpellDictionarySource), new PropertyMetadata(false, new PropertyChangedCallback(OnCaseSensitiveChanged)));
        /// <summary>
        /// The default is explicitly null; OnEncodingChanged decides what a null value does.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(Encoding), typeof(SpellCheckerISpellDictionarySource), new PropertyMetadata(null, new PropertyChangedCallback(OnEncodingChanged)));
        public SpellCheckerISpellDictionarySource() { }
        public Uri GrammarUri {
            get {
                return (Uri)GetValue(GrammarUriProperty);
            }
            set {
                SetValue(GrammarUriProperty, value);
            }
        }
        public Uri AlphabetUri {
            get {
                return (Uri)GetValue(AlphabetUriProperty);
            }
            set {
                SetValue(AlphabetUriProperty, value);
            }
        }
        static void OnCaseSensitiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpellCheckerISpellDictionarySource source = (SpellCheckerISpellDictionarySource)d;
            if (source.Dictionary != null)
            {
                source.Dictionary.CaseSensitive = (bool)e.NewValue;
            }
        }
        public bool CaseSensitive {
            get { return (bool)GetValue(CaseSensitiveProperty); }
            set { SetValue(CaseSensitiveProperty, value); }
        }
        static void OnEncodingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpellCheckerISpellDictionarySource source = (SpellCheckerISpellDictionarySource)d;
            // Unlike SpellCheckerDictionarySource, a null value is not forwarded, so clearing
            // Encoding leaves the dictionary's current encoding in place.
            if (source.Dictionary != null && e.NewValue != null)
            {
                source.Dictionary.Encoding = (Encoding)e.NewValue;
            }
        }
        public Encoding Encoding
        {
            get { return (Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }

        internal override void LoadCore(Stream dictionaryStream)
        {
            // The grammar stream is mandatory and a missing one is reported through UriValidator;
            // the alphabet is optional, and a null alphabet stream is passed straight to
            // LoadFromStream.
            Stream grammarStream = GetStream(GrammarUri);
            if (grammarStream == null)
                UriValidator.RaiseResourceNotFoundException(GrammarUri);
            Stream alphabetStream = GetStream(AlphabetUri);
            try
            {
                Dictionary.LoadFromStream(dictionaryStream, grammarStream, alphabetStream);
            }
            finally
            {
                grammarStream.Close();
                // Guarded because the alphabet stream may be null when no alphabet was found.
                if (alphabetStream != null)
                    alphabetStream.Close();
            }
        }
        internal override SpellCheckerISpellDictionary CreateDictionary()
        {
            return new SpellCheckerISpellDictionary();
        }
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new SpellCheckerISpellDictionarySource();
        }
    }
    /// <summary>
    /// Reuses the grammar and alphabet loading and all properties of its base class; only the
    /// dictionary type it creates differs.
    /// </summary>
    public class SpellCheckerOpenOfficeDictionarySource : SpellCheckerISpellDictionarySource
    {
        public SpellCheckerOpenOfficeDictionarySource() { }
        internal override SpellCheckerISpellDictionary CreateDictionary()
        {
            return new SpellCheckerOpenOfficeDictionary();
        }
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new SpellCheckerOpenOfficeDictionarySource();
        }
    }
    /// <summary>
    /// Source for a HunspellDictionary, loaded from the dictionary stream plus a required grammar
    /// stream.
    /// </summary>
    public class HunspellDictionarySource : DictionarySource<HunspellDictionary>
    {
        public static readonly DependencyProperty GrammarUriProperty = DependencyProperty.Register("GrammarUri", typeof(Uri), typeof(HunspellDictionarySource), new PropertyMetadata(new PropertyChangedCallback(ValidateUri)));
        public HunspellDictionarySource() { }
        public Uri GrammarUri {
            get {
                return (Uri)GetValue(GrammarUriProperty);
            }
            set {
                SetValue(GrammarUriProperty, value);
            }
        }
        /// <summary>
        /// A missing grammar is reported through UriValidator. The grammar stream is closed in
        /// finally even if LoadFromStream throws, while dictionaryStream is not closed here.
        /// </summary>
        internal override void LoadCore(Stream dictionaryStream)
        {
            Stream grammarStream = GetStream(GrammarUri);
            if (grammarStream == null)
            {
                UriValidator.RaiseResourceNotFoundException(GrammarUri);
            }
            try
            {
                Dictionary.LoadFromStream(dictionaryStream, grammarStream);
            }
            finally
            {
                grammarStream.Close();
            }
        }
        internal override HunspellDictionary CreateDictionary()
        {
            return new HunspellDictionary();
        }
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new HunspellDictionarySource();
        }
    }

}
