/*
 * Bottom pane of a file dialog that exposes caption, file name text, filter list and button
 * captions as dependency properties for its template, and turns user actions into events. Accept
 * and cancel clicks, text editor focus and SelectedFilterIndex changes raise explicitly
 * implemented events with EventArgs.Empty, so subscribers reach them only through
 * IDialogOperationPanel or IFileDialogBottomPane. Template parts are read again each time the
 * template is applied, with handlers moved from the old parts to the new ones.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Editors;

    [TemplatePart(Name = PART_TextEditor, Type = typeof(TextEdit))]
    [TemplatePart(Name = PART_TypesEditor, Type = typeof(ComboBoxEdit))]
    [TemplatePart(Name =PART_TextEditorCaption, Type = typeof(TextBlock))]
    [TemplatePart(Name = PART_AcceptButton, Type = typeof(Button))]
    [TemplatePart(Name = PART_CancelButton, Type = typeof(Button))]
    public class FileDialogBottomPane : Control, IFileDialogBottomPane, IDialogOperationPanel {
        const string PART_TextEditor = "PART_TextEditor";
        const string PART_TypesEditor = "PART_TypesEditor";
        const string PART_TextEditorCaption = "PART_TextEditorCaption";
        const string PART_AcceptButton = "PART_AcceptButton";
        const string PART_CancelButton = "PART_CancelButton";

        public static readonly DependencyProperty CaptionProperty;
        public string Caption {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public static readonly DependencyProperty TextProperty;
        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty FiltersSourceProperty;
        public object FiltersSource {
            get { return GetValue(FiltersSourceProperty); }
            set { SetValue(FiltersSourceProperty, value); }
        }

        /// <summary>
        /// Starts at 0; every change, whether from the combo box through a binding or from code,
        /// raises SelectedFilterIndexChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedFilterIndexProperty;
        public int SelectedFilterIndex {
            get { return (int)GetValue(SelectedFilterIndexProperty); }
            set { SetValue(SelectedFilterIndexProperty, value); }
        }

        public static readonly DependencyProperty FilterDisplayMemberProperty;
        public string FilterDisplayMember {
            get { return (string)GetValue(FilterDisplayMemberProperty); }
            set { SetValue(FilterDisplayMemberProperty, value); }
        }

        public static readonly DependencyProperty AcceptButtonNameProperty;
        public string AcceptButtonName {
            get { return (string)GetValue(AcceptButtonNameProperty); }
            set { SetValue(AcceptButtonNameProperty, value); }
        }

        public static readonly DependencyProperty CancelButtonNameProperty;
        public string CancelButtonName {
            get { return (string)GetValue(CancelButtonNameProperty); }
            set { SetValue(CancelButtonNameProperty, value); }
        }

        /// <summary>
        /// Private backing events; the explicit interface accessors below forward to them, and the
        /// pane raises them itself.
        /// </summary>
        event EventHandler Accept;
        event EventHandler IDialogOperationPanel.Accept {
            add { Accept += value; }
            remove { Accept -= value; }
        }
        event EventHandler Cancel;
        event EventHandler IDialogOperationPanel.Cancel {
            add { Cancel += value; }
            remove { Cancel -= value; }
        }
        event EventHandler SelectedFilterIndexChanged;
        event EventHandler IFileDialogBottomPane.SelectedFilterIndexChanged {
            add { SelectedFilterIndexChanged += value; }
            remove { SelectedFilterIndexChanged -= value; }
        }
        event EventHandler TextEditorFocused;
        event EventHandler IFileDialogBottomPane.TextEditorFocused {
            add { TextEditorFocused += value; }
            remove { TextEditorFocused -= value; }
        }
        

        /// <summary>
        /// Only SelectedFilterIndex has a change callback; the other properties feed the template
        /// alone.
        /// </summary>
        static FileDialogBottomPane() {
            DependencyPropertyRegistrator<FileDialogBottomPane>.New()
                .Register(x => x.Caption, out CaptionProperty, default(string))
                .Register(x => x.Text, out TextProperty, default(string))
                .Register(x => x.FiltersSource, out FiltersSourceProperty, default(object))
                .Register(x => x.SelectedFilterIndex, out SelectedFilterIndexProperty, 0, d => d.OnSelectedFilterIndexChanged())
                .Register(x => x.FilterDisplayMember, out FilterDisplayMemberProperty, default(string))
                .Register(x => x.AcceptButtonName, out AcceptButtonNameProperty, default(string))
                .Register(x => x.CancelButtonName, out CancelButtonNameProperty, default(string))

                .OverrideDefaultStyleKey();
        }
        
        /// <summary>
        /// Carries no old or new value, so subscribers read SelectedFilterIndex from the pane.
        /// </summary>
        void OnSelectedFilterIndexChanged() {
            SelectedFilterIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Filled in OnApplyTemplate and null before that; only the text editor and the two buttons
        /// get handlers.
        /// </summary>
        TextEdit TextEditor { get; set; }
        ComboBoxEdit FiltersEditor { get; set; }
        TextBlock TextCaption { get; set; }
        Button AcceptButton { get; set; }
        Button CancelButton { get; set; }

        public override void OnApplyTemplate() {
            // Detaches handlers from the parts of the previous template first, so old parts keep
            // no handlers and reused ones get none twice.
            UnsubscribeEvents();
            base.OnApplyTemplate();
            // The as casts give null for a part that is missing or of another type.
            TextEditor = GetTemplateChild(PART_TextEditor) as TextEdit;
            FiltersEditor = GetTemplateChild(PART_TypesEditor) as ComboBoxEdit;
            TextCaption = GetTemplateChild(PART_TextEditorCaption) as TextBlock;
            AcceptButton = GetTemplateChild(PART_AcceptButton) as Button;
            CancelButton = GetTemplateChild(PART_CancelButton) as Button;
            SubscribeEvents();
        }

        /// <summary>
        /// Has no null checks, so the template must supply the text editor and both buttons.
        /// </summary>
        void SubscribeEvents() {
            TextEditor.GotFocus += OnEditorFocused;
            AcceptButton.Click += OnAcceptButtonClicked;
            CancelButton.Click += OnCancelButtonClicked;
        }

        /// <summary>
        /// Do skips null parts, which covers the first template application, when no parts have
        /// been read yet.
        /// </summary>
        void UnsubscribeEvents() {
            TextEditor.Do(x => x.GotFocus -= OnEditorFocused);
            AcceptButton.Do(x => x.Click -= OnAcceptButtonClicked);
            CancelButton.Do(x => x.Click -= OnCancelButtonClicked);
        }

        /// <summary>
        /// GotFocus bubbles, so focus moving to an element inside the TextEdit also raises
        /// TextEditorFocused.
        /// </summary>
        void OnEditorFocused(object sender, RoutedEventArgs e) {
            TextEditorFocused?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Sender is the pane, not the button.
        /// </summary>
        void OnAcceptButtonClicked(object sender, RoutedEventArgs e) {
            Accept?.Invoke(this, EventArgs.Empty);
        }
        void OnCancelButtonClicked(object sender, RoutedEventArgs e) {
            Cancel?.Invoke(this, EventArgs.Empty);
        }
    }
}
