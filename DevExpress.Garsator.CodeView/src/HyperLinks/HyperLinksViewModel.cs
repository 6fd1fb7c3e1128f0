/*
 * Adds hyperlink support to a document view model. ShowLink asks each registered provider in turn
 * for a link at a position and makes the first non-null one the ActiveLink. ExecuteLink runs the
 * active link, and HideLink clears it. A PropertyChanged handler clears the link when the
 * selection becomes non-empty or the content or document changes, and sets the hand cursor while a
 * link is active. Showing and executing are refused while text is selected.
 */
namespace DevExpress.Garsator.CodeView.HyperLinks {
    using DevExpress.Mvvm;
    using DevExpress.Mvvm.Native;
    using DevExpress.Garsator.CodeView.Selection;
    using DevExpress.Garsator.CodeView.ViewModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows.Input;
    public class HyperLinksViewModel : DocumentViewModelDecorator, IHyperLinksViewModel {
        /// <summary>
        /// Tooltip delay in milliseconds, also returned by Delay when no value was set.
        /// </summary>
        internal const int DefaultToolTipDelay = 500;
        /// <summary>
        /// Property names are computed once from expressions, for matching in PropertyChanged.
        /// </summary>
        public static readonly string nameofProviders = ExpressionHelper.GetPropertyName<IHyperLinksViewModel, IEnumerable<IHyperLinkProvider>>(x => x.Providers);
        public static readonly string nameofActiveLink = ExpressionHelper.GetPropertyName<IHyperLinksViewModel, IHyperLink>(x => x.ActiveLink);
        public static readonly string nameofCursor = ExpressionHelper.GetPropertyName<IHyperLinksViewModel, Cursor>(x => x.Cursor);
        /// <summary>
        /// Null when the decorated model chain has no selection model; every caller checks for
        /// that.
        /// </summary>
        private ISelectionViewModel SelectionModel {
            get { return DecoratedModel.GetDecorated<ISelectionViewModel>(); }
        }
        public HyperLinksViewModel(IDocumentViewModel modelForDecorate) : base(modelForDecorate) {
            Delay = DefaultToolTipDelay;
            providers = new List<IHyperLinkProvider>();
            PropertyChanged += HyperLinkViewModel_PropertyChanged;
        }
        private void HyperLinkViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // A selection change hides the link only when the new selection is non-empty.
            if (e.PropertyName == SelectionViewModel.nameofSelectionEnd) {
                if (!SelectionModel.Selection.IsEmpty)
                    HideLink.TryExecute(null);
            } else if (e.PropertyName == DocumentViewModel.nameofContent || e.PropertyName == DocumentViewModel.nameofDocument) {
                // A new document or new content makes the current link meaningless, so it is
                // cleared.
                HideLink.TryExecute(null);
            } else if (e.PropertyName == nameofActiveLink) {
                // Runs on every ActiveLink change, so the hand cursor appears exactly while a link
                // is active.
                Cursor = ActiveLink != null ? Cursors.Hand : null;
            }
        }
        /// <summary>
        /// Providers are asked in list order, and the first non-null link wins. Cancellation is
        /// checked before each provider.
        /// </summary>
        IHyperLink RequestLinkInternal(int pos, CancellationToken cancellationToken = default(CancellationToken)) {
            HyperLinkProviderContext ctx = new HyperLinkProviderContext(Document, pos, cancellationToken);
            foreach (var provider in Providers) {
                cancellationToken.ThrowIfCancellationRequested();
                var link = provider.GetLink(ctx);
                if (link != null)
                    return link;
            }
            return null;
        }
        public IHyperLink ActiveLink {
            get { return GetProperty(() => ActiveLink); }
            protected set { SetProperty(() => ActiveLink, value); }
        }
        IList<IHyperLinkProvider> providers;
        public IEnumerable<IHyperLinkProvider> Providers {
            get { return providers; }
            // The given sequence is copied into a new list; setting null leaves no list.
            set { providers = value != null ? value.ToList() : null; }
        }
        /// <summary>
        /// Appends after any providers already present, so a provider registered here is asked
        /// last.
        /// </summary>
        public void Register(IHyperLinkProvider provider) {
            providers.Add(provider);
        }
        int? delay;
        public int Delay {
            get { return delay.GetValueOrDefault(DefaultToolTipDelay); }
            set { delay = value; }
        }
        void DoShowLink(int position) {
            ActiveLink = RequestLinkInternal(position);
        }
        bool CanShowLink(int position) {
            // The position must lie inside the document span; with a selection model present, the
            // selection must also be empty.
            if(Document != null && Document.Span.Contains(position)) {
                if(SelectionModel != null)
                    return SelectionModel.Selection.IsEmpty;
                return true;
            }
            return false;
        }
        ICommand<int> showLink;
        public ICommand<int> ShowLink {
            // Commands are created on first read and then reused.
            get { return showLink ?? (showLink = RelayCommandExt.Command<int>(DoShowLink, CanShowLink, false)); }
        }
        void DoHideLink(object arg) {
            ActiveLink = null;
        }
        bool CanHideLink(object arg) {
            return ActiveLink != null;
        }
        ICommand hideLink;
        public ICommand HideLink {
            get { return hideLink ?? (hideLink = RelayCommandExt.Command(DoHideLink, CanHideLink, false)); }
        }
        void DoExecuteLink(object arg) {
            // CanExecuteLink makes sure a link is active before this runs.
            ActiveLink.Execute();
        }
        bool CanExecuteLink(object arg) {
            if(ActiveLink != null) {
                if(SelectionModel != null)
                    return SelectionModel.Selection.IsEmpty;
                return true;
            }
            return false;
        }
        ICommand executeLink;
        public ICommand ExecuteLink {
            get { return executeLink ?? (executeLink = RelayCommandExt.Command(DoExecuteLink, CanExecuteLink, false)); }
        }
        public Cursor Cursor {
            get { return GetProperty(() => Cursor); }
            private set { SetProperty(() => Cursor, value); }
        }
    }
}
