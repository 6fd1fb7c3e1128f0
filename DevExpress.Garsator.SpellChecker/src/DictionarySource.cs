/*
 * Describes WPF spell-checker dictionaries by culture and URI and loads their contents when a
 * dictionary asks for them. DictionarySource<TDictionary> creates its dictionary in the
 * constructor and subscribes to that dictionary's DictionaryLoading event. When the event is
 * raised, Load resolves DictionaryUri to a stream through GetStream, passes it to the derived
 * LoadCore and then closes it. Culture changes on a source are copied to its dictionary.
 * DictionarySourceBindingHelper is a Freezable that holds only a DataContext value.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Resources;
using DevExpress.XtraSpellChecker;
using DevExpress.Garsator.SpellChecker.Native;
namespace DevExpress.Garsator.SpellChecker {
    class StubClass {
    }
    public class DictionarySourceBindingHelper : Freezable {
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("DataContext", typeof(object), typeof(DictionarySourceBindingHelper), new PropertyMetadata(null));
        public object DataContext {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }
        /// <summary>
        /// Freezable requires this override, since WPF builds clones and frozen copies from the
        /// instance it returns.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DictionarySourceBindingHelper();
        }
    }
    public class DictionarySourceCollection : ObservableCollection<DictionarySourceBase> {
        internal DependencyObject Owner { get; set; }
    }
    public abstract class DictionarySourceBase : Freezable {
        public static readonly DependencyProperty CultureProperty =
            DependencyProperty.Register("Culture", typeof(CultureInfo), typeof(DictionarySourceBase), new PropertyMetadata(OnCultureChanged));
        public static readonly DependencyProperty DictionaryUriProperty =
            DependencyProperty.Register("DictionaryUri", typeof(Uri), typeof(DictionarySourceBase), new PropertyMetadata(ValidateUri));
        static void OnCultureChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((DictionarySourceBase)d).OnCultureChanged();
        }
        public CultureInfo Culture {
            get { return (CultureInfo)GetValue(CultureProperty); }
            set { SetValue(CultureProperty, value); }
        }
        /// <summary>
        /// The URI is checked only inside the designer, so at run time a bad URI only shows up
        /// later, when Load finds no stream for it.
        /// </summary>
        protected static void ValidateUri(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if(DesignerProperties.GetIsInDesignMode(d))
                UriValidator.Validate((Uri)e.NewValue);
        }
        public Uri DictionaryUri {
            get { return (Uri)GetValue(DictionaryUriProperty); }
            set { SetValue(DictionaryUriProperty, value); }
        }
        /// <summary>
        /// Holds the dictionary built by DictionarySource, whose hiding Dictionary property exposes
        /// it as TDictionary.
        /// </summary>
        internal DictionaryBase Dictionary { get; set; }
        protected abstract void OnCultureChanged();
        internal abstract ISpellCheckerDictionary GetDictionaryInstance();
        /// <summary>
        /// Sources are tried in a fixed order: application resource, content file, remote stream,
        /// then disk file or web download. The first non-null stream wins. A null URI, or a URI
        /// that every attempt fails on, gives null.
        /// </summary>
        internal virtual Stream GetStream(Uri uri) {
            if(uri == null)
                return null;
            Stream res;
            if(TryGetResourceStream(uri, out res))
                return res;
            if(TryGetContentStream(uri, out res))
                return res;
            if(TryGetRemoteStream(uri, out res))
                return res;
            TryGetFileStream(uri, out res);
            return res;
        }
        bool TryGetFileStream(Uri uri, out Stream result) {
            try {
                // Only an absolute file URI that names an existing file is opened from disk, and
                // FileShare.ReadWrite lets others keep writing to it. Any other URI is downloaded
                // whole into memory, and any exception on either path gives false and a null
                // stream.
                if(uri.IsAbsoluteUri && uri.IsFile && File.Exists(uri.LocalPath)) {
                    result = new FileStream(uri.LocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                } else {
                    WebClient client = new WebClient();
                    result = new MemoryStream(client.DownloadData(uri));
                }
                return true;
            } catch {
                result = null;
                return false;
            }
        }
        bool TryGetResourceStream(Uri uri, out Stream result) {
            try {
                // Exceptions from the Application lookup are treated as "not found", so GetStream
                // can go on to the next kind of source.
                StreamResourceInfo info = Application.GetResourceStream(uri);
                result = info != null ? info.Stream : null;
                return result != null;
            } catch {
                result = null;
                return false;
            }
        }
        bool TryGetContentStream(Uri uri, out Stream result) {
            try {
                StreamResourceInfo info = Application.GetContentStream(uri);
                result = info != null ? info.Stream : null;
                return result != null;
            } catch {
                result = null;
                return false;
            }
        }
        bool TryGetRemoteStream(Uri uri, out Stream result) {
            try {
                StreamResourceInfo info = Application.GetRemoteStream(uri);
                result = info != null ? info.Stream : null;
                return result != null;
            } catch {
                result = null;
                return false;
            }
        }
    }
    public abstract class DictionarySource<TDictionary> : DictionarySourceBase where TDictionary : DictionaryBase {
        /// <summary>
        /// CreateDictionary is a virtual call made from the base constructor, so the derived
        /// override runs before the derived constructor body and must not depend on fields set
        /// there.
        /// </summary>
        protected DictionarySource() {
            Dictionary = CreateDictionary();
            Dictionary.DictionaryLoading += OnDictionaryLoading;
        }
        /// <summary>
        /// The cast holds because the constructor stores the result of CreateDictionary, which is
        /// typed as TDictionary.
        /// </summary>
        internal new TDictionary Dictionary {
            get { return (TDictionary)base.Dictionary; }
            set { base.Dictionary = value; }
        }
        protected override void OnCultureChanged() {
            Dictionary.Culture = Culture;
        }
        internal override ISpellCheckerDictionary GetDictionaryInstance() {
            return Dictionary;
        }
		/// <summary>
		/// The source does the load itself and marks the event handled.
		/// </summary>
		void OnDictionaryLoading(object sender, DictionaryLoadingEventAgrs e) {
            Load();
            e.Handled = true;
        }
        protected virtual void Load() {
            Stream dictionaryStream = GetStream(DictionaryUri);
            // If no stream is found, UriValidator reports the missing resource for DictionaryUri.
            if(dictionaryStream == null) {
                UriValidator.RaiseResourceNotFoundException(DictionaryUri);
            }
            try {
                LoadCore(dictionaryStream);
            } finally {
                // The stream is closed whether LoadCore returns or throws, so LoadCore must finish
                // reading it before it returns.
                dictionaryStream.Close();
            }
        }
        internal abstract void LoadCore(Stream dictionaryStream);
        internal abstract TDictionary CreateDictionary();
    }
}
