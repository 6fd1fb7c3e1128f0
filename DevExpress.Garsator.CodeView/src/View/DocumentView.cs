/*
 * A WPF control that shows a document held by a view model, creating the model and the painter
 * lazily on first access. The Content, Formatters and Padding properties push their changes into
 * the model or the options. Model property changes come back through the dispatcher to sync
 * Content and repaint. OnRender locks the document's lines and drives the painter in a fixed
 * order: BeforeRender, push the transform, RenderDocument, then pop and AfterRender. The model's
 * command bindings become the control's input bindings and, when allowed, its context menu.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.CodeView.ViewModel;
using DevExpress.Garsator.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.View {
    public class DocumentView : Control, IDocumentView, IDocumentOptionsProvider, INotifyPropertyChanged {
        /// <summary>
        /// Names are read from lambda expressions and used both to register the dependency
        /// properties and to raise or match PropertyChanged notifications.
        /// </summary>
        internal static readonly string nameofContent = ExpressionHelper.GetPropertyName<DocumentView, object>(x => x.Content);
        internal static readonly string nameofFormatters = ExpressionHelper.GetPropertyName<DocumentView, IEnumerable<IDocumentFormatter>>(x => x.Formatters);
        internal static readonly string nameofModel = ExpressionHelper.GetPropertyName<DocumentView, IDocumentViewModel>(x => x.Model);
        internal static readonly string nameofAllowContextMenu = ExpressionHelper.GetPropertyName<DocumentView, bool>(x => x.AllowContextMenu);
        public static readonly DependencyProperty ContentProperty;
        public static readonly DependencyProperty FormattersProperty;
        public static readonly DependencyProperty AllowContextMenuProperty;
        private IDocumentPainter painter;
        private IDocumentViewModel model;
        private DocumentViewOptions options;
        private Cursor savedCursor;
        private bool cursorOverridden;
        static DocumentView() {
            // The callback forwards each new Content value to the model; AffectsRender also
            // schedules a repaint.
            ContentProperty = DependencyProperty.Register(nameofContent, typeof(object), typeof(DocumentView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, ContentChangedCallback));
            FormattersProperty = DependencyProperty.Register(nameofFormatters, typeof(IEnumerable<IDocumentFormatter>), typeof(DocumentView), new FrameworkPropertyMetadata(null, FormattersChangedCallback));
            AllowContextMenuProperty = DependencyProperty.Register(nameofAllowContextMenu, typeof(bool), typeof(DocumentView), new FrameworkPropertyMetadata(false, AllowContextMenuChangedCallback));
            // The default padding becomes zero, and every padding change is merged into Options by
            // the callback.
            Control.PaddingProperty.OverrideMetadata(typeof(DocumentView), new FrameworkPropertyMetadata(new Thickness(0.0), PaddingChangedCallback));
        }
        public DocumentView() {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            SizeChanged += DocumentView_SizeChanged;
        }
        #region internal methods
        /// <summary>
        /// The theme handler is attached only while the control is loaded, and OnUnloaded removes
        /// it again.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            ThemeManager.AddThemeChangedHandler(this, ThemeManager_ThemeChanged);
        }
        void OnUnloaded(object sender, RoutedEventArgs e) {
            ThemeManager.RemoveThemeChangedHandler(this, ThemeManager_ThemeChanged);
        }
        void UpdateCommandBindings() {
            // All input bindings are replaced by the provider's, so none from an earlier model
            // remain.
            InputBindings.Clear();
            foreach (InputBinding binding in Model.CommandBindingProvider.Bindings)
                InputBindings.Add(binding);
            ContextMenu = CreateContextMenuFromCommandBindings();
        }
        /// <summary>
        /// Detaches the handlers from the old model, then attaches them to the new one and makes
        /// this control its options provider. It returns the new model so the Model getter can
        /// assign and return in one expression. A null model throws at the OptionsProvider
        /// assignment, so callers must pass an instance.
        /// </summary>
        protected virtual IDocumentViewModel ReplaceViewModelInternal(IDocumentViewModel oldModel, IDocumentViewModel model) {
            if(oldModel != null) {
                oldModel.PropertyChanged -= Model_PropertyChanged;
                oldModel.CommandBindingProvider.PropertyChanged -= CommandBindingProvider_PropertyChanged;
            }
            this.model = model;
            model.OptionsProvider = this;
            model.PropertyChanged += Model_PropertyChanged;
            model.CommandBindingProvider.PropertyChanged += CommandBindingProvider_PropertyChanged;
            UpdateCommandBindings();
            OnPropertyChanged(nameofModel);
            return model;
        }
        void ThemeManager_ThemeChanged(object sender, EventArgs e) {
            // A theme change only invalidates the document's format; the repaint follows from the
            // model's notifications.
            IDocument doc = Model.Document;
            if(doc != null)
                doc.InvalidateFormat();
        }
        void DocumentView_SizeChanged(object sender, SizeChangedEventArgs e) {
            // The model learns the viewport size from the control's actual size on every resize.
            Model.ViewPortWidth = e.NewSize.Width;
            Model.ViewPortHeight = e.NewSize.Height;
        }
        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Only a Content change is copied back into the control, but every model property
            // change triggers a repaint.
            Action _ = () => {
                if(e.PropertyName == DocumentViewModel.nameofContent)
                    this.Content = Model.Content;
                InvalidateVisual();
            };
            // BeginInvoke queues the work on this control's dispatcher thread, whichever thread
            // raised the event.
            Dispatcher.BeginInvoke(_);
        }
        void CommandBindingProvider_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == CommandBindingProvider.nameofContextMenu)
                ContextMenu = CreateContextMenuFromCommandBindings();
        }
        static void ContentChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DocumentView _this = (DocumentView)d;
            // The Content getter reads the model, not this dependency property, so the property
            // serves only to carry values into the model.
            _this.Model.Content = e.NewValue;
        }
        static void PaddingChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DocumentView _this = (DocumentView)d;
            // Builds options that set only Padding; the Options setter merges them, so the font
            // and other settings are kept.
            _this.Options = new DocumentViewOptions() { Padding = (Thickness)e.NewValue };
        }
        static void FormattersChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DocumentView _this = (DocumentView)d;
            _this.Formatters = (IEnumerable<IDocumentFormatter>)e.NewValue;
        }
        static void AllowContextMenuChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DocumentView _this = (DocumentView)d;
            // Rebuilding returns null when the flag is false, which removes the menu.
            _this.ContextMenu = _this.CreateContextMenuFromCommandBindings();
        }
        ContextMenu CreateContextMenuFromCommandBindings() {
            if(!AllowContextMenu)
                return null;
            ContextMenu cm = new ContextMenu();
            // Each context menu entry becomes one MenuItem with its caption, gesture text and
            // command, in the provider's order.
            foreach(InputMultiBindingCommandInfo menuItem in Model.CommandBindingProvider.ContextMenu) {
                var cmItems = cm.Items;
                var mi = new MenuItem() {
                    Header = menuItem.Caption,
                    InputGestureText = menuItem.GestureString,
                    Command = menuItem.Command
                };
                cmItems.Add(mi);
            }
            return cm;
        }
        protected void OnPropertyChanged(string propName) {
            // Copying the delegate keeps the null check and the call on the same handler list,
            // even if a handler unsubscribes in between.
            var temp = PropertyChanged;
            if(temp != null) {
                temp(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion
        #region virtual methods
        /// <summary>
        /// The Model getter calls this factory lazily the first time a model is needed, including
        /// from resize and render.
        /// </summary>
        protected virtual IDocumentViewModel CreateViewModel() {
            return new DocumentViewModel();
        }
        protected virtual IDocumentPainter CreatePainter() {
            return new DocumentPainter(this);
        }
        #endregion
        #region public properties
        [Bindable(false)]
        public IDocumentPainter Painter {
            get {
                // The painter is created on first use; assigning null makes the next read create a
                // new one.
                return painter ?? (painter = CreatePainter());
            }
            set {
                painter = value;
            }
        }
        [Bindable(false)]
        public IDocumentViewModel Model {
            get {
                // The first read wires a fresh model through ReplaceViewModelInternal, so the
                // model's handlers and bindings are set up before it is returned.
                return model ?? ReplaceViewModelInternal(model, CreateViewModel());
            }
            set {
                // Assigning the current instance again does nothing, so handlers are never
                // attached twice.
                if(!ReferenceEquals(model, value))
                    ReplaceViewModelInternal(model, value);
            }
        }
        [Bindable(false)]
        public IEnumerable<IDocumentFormatter> Formatters {
            get { return Model.Formatters; }
            set { Model.Formatters = value; }
        }
        [Bindable(false)]
        public IDocumentOptions Options {
            get {
                // The first options read the control's padding, font name and font size at
                // creation.
                return options ?? (options = new DocumentViewOptions(this));
            }
            set {
                if(ReferenceEquals(options, value))
                    return;
                // The value is merged, not stored: fields it leaves unset keep their current
                // values, and the result is a new instance. For example, options with only Padding
                // set change the padding and keep the font. A value that is not
                // DocumentViewOptions throws InvalidCastException.
                options = ((DocumentViewOptions)Options).MergeWith((DocumentViewOptions)value);
                OnPropertyChanged(DocumentViewModel.nameofDocumentOptionsProviderOptions);
            }
        }
        #endregion
        #region public properties with dependency property capability
        public object Content {
            get {
                // Returns the model's content, which can differ from the dependency property's
                // value after a model-side change until the queued sync runs.
                return Model.Content;
            }
            set {
                SetValue(ContentProperty, value);
            }
        }
        public bool AllowContextMenu {
            get { return (bool)GetValue(AllowContextMenuProperty); }
            set { SetValue(AllowContextMenuProperty, value); }
        }
        #endregion
        #region public methods
        public void RegisterFormatter(IDocumentFormatter formatter) {
            Model.RegisterFormatter(formatter);
        }
        public void UnregisterFormatter(IDocumentFormatter formatter) {
            Model.UnregisterFormatter(formatter);
        }
        public void InvalidateFormat() {
            // The model re-formats first, so the repaint that follows draws the new format.
            Model.InvalidateFormat();
            InvalidateVisual();
        }
        #endregion
        #region override methods
        public event PropertyChangedEventHandler PropertyChanged;
        protected override void OnRender(DrawingContext dc) {
            // Nothing is drawn until the model has a document with lines.
            IDocument doc = Model.Document;
            if(doc == null || doc.Lines == null)
                return;
            try {
                // The lines' SyncObject is held for the whole render, so any code that takes the
                // same lock waits until painting ends.
                lock(doc.Lines.SyncObject) {
                    try {
                        // BeforeRender runs before the transform is pushed, because a painter may
                        // extend Transform there, as ScrollablePainter does with its scroll
                        // offset.
                        Painter.BeforeRender(dc, doc);
                        dc.PushTransform(Painter.Transform);
                        Painter.RenderDocument(doc);
                    }
                    finally {
                        // Pop and AfterRender run even when rendering throws, and the outer catch
                        // swallows the error, so a failed frame is left partly drawn.
                        dc.Pop();
                        Painter.AfterRender();
                    }
                }
            }
            catch(Exception) {
                //suppress drawing errors
            }
        }
        protected override Size MeasureOverride(Size constraint) {
            try {
                LinesInfo linesInfo = Model.LinesInfo;
                // When the constraint is finite and the lines fit inside it, the control takes the
                // whole constraint; this check ignores padding.
                if(!double.IsInfinity(constraint.Width) &&
                !double.IsInfinity(constraint.Height) &&
                linesInfo.Width < constraint.Width &&
                linesInfo.Height < constraint.Height) {
                    return constraint;
                }
                // Otherwise the size is the content plus padding, capped by the constraint. For
                // example, a 500×300 constraint with 800×100 lines and padding of 10 on each side
                // gives min(500, 820) = 500 by min(300, 120) = 120.
                double width = Math.Min(constraint.Width, linesInfo.Width + Padding.Left + Padding.Right);
                double height = Math.Min(constraint.Height, linesInfo.Height + Padding.Top + Padding.Bottom);
                return new Size(width, height);
            }
            catch(Exception) {
                //suppress measuring errors
                return Size.Empty;
            }
        }
        #endregion
        /// <summary>
        /// A non-null cursor saves the current one and takes over only if no override is active, so
        /// a second override is ignored. A null cursor restores the saved one. For example, passing
        /// Wait, then IBeam, then null leaves the original cursor.
        /// </summary>
        public void UpdateCursor(Cursor cursor) {
            if(cursor == null && cursorOverridden) {
                Cursor = savedCursor;
                savedCursor = null;
                cursorOverridden = false;
                return;
            }
            if(cursor != null && !cursorOverridden) {
                savedCursor = Cursor;
                Cursor = cursor;
                cursorOverridden = true;
            }
        }
        Thickness IDocumentView.Padding {
            // Going through the base property still raises PaddingChangedCallback, so the padding
            // also reaches Options.
            get { return base.Padding; }
            set { base.Padding = value; }
        }
    }
}
