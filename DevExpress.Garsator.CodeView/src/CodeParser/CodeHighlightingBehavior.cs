/*
 * This behavior attaches a CodeFormatter to a DocumentView and keeps it in sync with two
 * dependency properties, Language and HighlightingSpans. Each change copies the new value into the
 * formatter and, once attached, reformats the view's model. It uses the editing view model's
 * UpdateFormat when one is decorated onto the model, and FormatContent otherwise. The formatter is
 * registered on attach and unregistered on detach.
 */
using System.Collections.ObjectModel;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.CodeView.Categorized;
using DevExpress.Garsator.CodeView.Highlighting;
using DevExpress.Garsator.CodeView.View;
using DevExpress.Garsator.CodeView.ViewModel;

namespace DevExpress.Garsator.CodeView.CodeParser {
    public class CodeHighlightingBehavior : CategorizedHighlightingBehavior {
        public static readonly DependencyProperty LanguageProperty;
        public static readonly DependencyProperty HighlightingSpansProperty;

        static CodeHighlightingBehavior() {
            // Both properties default to null and route their changes to the instance callbacks
            // below.
            DependencyPropertyRegistrator<CodeHighlightingBehavior>.New()
                .Register(x => x.Language, out LanguageProperty, null, x => x.LanguagePropertyChangedCallback())
                .Register(x => x.HighlightingSpans, out HighlightingSpansProperty, null, x => x.HighlightingSpansChanged());
        }

        public CodeHighlightingBehavior() {
            // Gives each instance its own collection instead of a shared default. This also fires
            // HighlightingSpansChanged, which creates the formatter while Language is still null;
            // that callback returns early because nothing is attached yet.
            SetCurrentValue(HighlightingSpansProperty, new ObservableCollection<SpanGroup>());
        }

        public ObservableCollection<SpanGroup> HighlightingSpans {
            get { return (ObservableCollection<SpanGroup>)GetValue(HighlightingSpansProperty); }
            set { SetValue(HighlightingSpansProperty, value); }
        }

        CodeFormatter formatter;
        /// <summary>
        /// Created on first use. Language is copied only at creation; later changes arrive through
        /// LanguagePropertyChangedCallback.
        /// </summary>
        public CodeFormatter Formatter => formatter ?? (formatter = new CodeFormatter() { Language = Language });

        void LanguagePropertyChangedCallback() {
            Formatter.Language = Language;
            // Before attachment there is no model to reformat; the formatter has already been
            // updated.
            if(AssociatedObject == null) return;
            IDocumentViewModel model = AssociatedObject.Model;
            var editing = model.GetDecorated<Editing.IEditingViewModel>();
            if(editing != null)
                editing.UpdateFormat();
            else
                model.FormatContent(model.Content);
        }
        void HighlightingSpansChanged() {
            // The formatter holds the same collection object, so it must be replaced here whenever
            // the property gets a new one.
            Formatter.HighlightingSpans = HighlightingSpans;
            DocumentView associatedObject = AssociatedObject;
            if(associatedObject == null) return;
            IDocumentViewModel model = associatedObject.Model;
            var editing = model.GetDecorated<Editing.IEditingViewModel>();
            if(editing != null)
                editing.UpdateFormat();
            else
                model.FormatContent(associatedObject.Content);
        }

        protected override void OnAttached() {
            base.OnAttached();
            // Registers the same lazily created instance that OnDetaching later unregisters.
            AssociatedObject.RegisterFormatter(Formatter);
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.UnregisterFormatter(Formatter);
        }
        public string Language {
            get { return (string)GetValue(LanguageProperty); }
            set { SetValue(LanguageProperty, value); }
        }
    }
}
