/*
 * Turns the BreadCrumbs sequence into SourceInfo for the template, replacing the first crumb with
 * a BreadCrumbRootNode wrapper when there are at least two crumbs. When CollapsedCrumbsCount
 * changes outside a BreadCrumbs reset, the crumbs after the first, up to that count, are handed to
 * the wrapper in reverse order as its collapsed nodes. State switches to Path while the path box
 * template part has keyboard focus and back to Crumbs when it loses focus. Right mouse presses are
 * swallowed before they reach any element inside.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Dialogs.Native.Helpers;
    [TemplatePart(Name = PART_BreadCrumbPathBox, Type = typeof(BreadCrumbPathBox))]
    [TemplatePart(Name = PART_BreadCrumbsContainer, Type = typeof(BreadCrumbCrumbsContainer))]
    public class BreadCrumbCrumbsBox : Control {
        const string PART_BreadCrumbPathBox = "PART_BreadCrumbPathBox";
        const string PART_BreadCrumbsContainer = "PART_BreadCrumbsContainer";
        /// <summary>
        /// Read-only to callers; only the focus handlers of the path box change it through
        /// StatePropertyKey.
        /// </summary>
        public static readonly DependencyProperty StateProperty;
        static readonly DependencyPropertyKey StatePropertyKey;
        public BreadCrumbsBoxState State {
            get { return (BreadCrumbsBoxState)GetValue(StateProperty); }
            private set { SetValue(StatePropertyKey, value); }
        }
        public static readonly DependencyProperty BreadCrumbsProperty;
        public IEnumerable<BreadCrumbNode> BreadCrumbs {
            get { return (IEnumerable<BreadCrumbNode>)GetValue(BreadCrumbsProperty); }
            set { SetValue(BreadCrumbsProperty, value); }
        }

        /// <summary>
        /// How many crumbs after the first are folded into the root wrapper; it is reset to 0 on
        /// every BreadCrumbs change.
        /// </summary>
        public static readonly DependencyProperty CollapsedCrumbsCountProperty;
        public int CollapsedCrumbsCount {
            get { return (int)GetValue(CollapsedCrumbsCountProperty); }
            set { SetValue(CollapsedCrumbsCountProperty, value); }
        }

        public static readonly DependencyProperty SourceInfoProperty;
        static readonly DependencyPropertyKey SourceInfoPropertyKey;
        public IEnumerable<BreadCrumbNode> SourceInfo {
            get { return (IEnumerable<BreadCrumbNode>)GetValue(SourceInfoProperty); }
            private set { SetValue(SourceInfoPropertyKey, value); }
        }

        static BreadCrumbCrumbsBox() {
            DependencyPropertyRegistrator<BreadCrumbCrumbsBox>.New()
                .RegisterReadOnly(x => x.State, out StatePropertyKey, out StateProperty, BreadCrumbsBoxState.Crumbs)
                .Register(x => x.BreadCrumbs, out BreadCrumbsProperty, default(IEnumerable<BreadCrumbNode>), (d, _, __) => d.OnBreadCrumbsChanged())
                .Register(x => x.CollapsedCrumbsCount, out CollapsedCrumbsCountProperty, 0, (d, _, __) => d.OnCollapsedCrumbsCountChanged())
                .RegisterReadOnly(x => x.SourceInfo, out SourceInfoPropertyKey, out SourceInfoProperty, default(IEnumerable<BreadCrumbNode>))

                .OverrideDefaultStyleKey();
        }

        protected BreadCrumbPathBox BreadCrumbsPathBox { get; private set; }
        protected BreadCrumbCrumbsContainer BreadCrumbsContainer { get; private set; }

        /// <summary>
        /// Marking the tunneling preview handled keeps right presses from reaching inner elements,
        /// and ordinary handlers of the bubbling MouseRightButtonDown and MouseRightButtonUp do not
        /// run either.
        /// </summary>
        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e) {
            e.Handled = true;
        }
        protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e) {
            e.Handled = true;
        }

        BreadCrumbRootNode RootNode { get; set; }
        /// <summary>
        /// Pairs DoLockedAction in OnBreadCrumbsChanged with DoIfNotLocked in
        /// OnCollapsedCrumbsCountChanged, keeping the count reset apart from the collapse logic
        /// while RootNode still refers to the previous crumbs.
        /// </summary>
        DialogLocker sourceLocker;
        public BreadCrumbCrumbsBox() {
            sourceLocker = new DialogLocker();
        }
        void OnBreadCrumbsChanged() {
            // The reset runs before RootNode is replaced, so it happens against the old wrapper.
            sourceLocker.DoLockedAction(() => CollapsedCrumbsCount = 0);
            // With leaves a null BreadCrumbs as null, and ToArray makes a copy, so replacing
            // nodes[0] below leaves BreadCrumbs untouched.
            var nodes = BreadCrumbs.With(x => x.ToArray());
            // A null list, an empty list or a single crumb gets no root wrapper, so nothing can be
            // folded.
            if(nodes == null || nodes.Length <= 1) {
                RootNode = null;
                SourceInfo = nodes;
                return;
            }
            // For crumbs [A, B, C], SourceInfo becomes [Root(A), B, C], and the wrapper starts
            // with no collapsed nodes.
            RootNode = new BreadCrumbRootNode(nodes[0], EmptyArray<BreadCrumbNode>.Instance);
            nodes[0] = RootNode;
            SourceInfo = nodes;
        }
        void OnCollapsedCrumbsCountChanged() {
            sourceLocker.DoIfNotLocked(() => {
                // Indexes the original BreadCrumbs, so crumbs[1] is the first crumb after the
                // root; counts from 0 to crumbs.Length - 1 stay in range.
                var crumbs = BreadCrumbs.ToArray();
                var collapsedNodes = new List<BreadCrumbNode>();
                // Inserting at the front reverses the order: for crumbs [A, B, C, D] and a count
                // of 2, collapsedNodes is [C, B].
                for (var i = 1; i <= CollapsedCrumbsCount; i++) {
                    collapsedNodes.Insert(0, crumbs[i]);
                }
                // RootNode is null when there are fewer than two crumbs, and then Do skips the
                // assignment.
                RootNode.Do(x => {
                    x.CollapsedNodes = collapsedNodes;
                });
            });
        }
        public override void OnApplyTemplate() {
            // Detaches handlers from the previous path box before the template parts are read
            // again, so an old part keeps no handlers and a reused one gets none twice.
            UnsubscribeEvents();
            base.OnApplyTemplate();
            // A missing part yields null, which the Do calls skip; a part of another type makes
            // the cast throw.
            BreadCrumbsPathBox = (BreadCrumbPathBox)GetTemplateChild(PART_BreadCrumbPathBox);
            BreadCrumbsContainer = (BreadCrumbCrumbsContainer)GetTemplateChild(PART_BreadCrumbsContainer);
            SubscribeEvents();
        }
        void SubscribeEvents() {
            BreadCrumbsPathBox.Do(x => x.PreviewGotKeyboardFocus += OnPathBoxGotFocus);
            BreadCrumbsPathBox.Do(x => x.PreviewLostKeyboardFocus += OnPathBoxLostFocus);
        }
        void UnsubscribeEvents() {
            BreadCrumbsPathBox.Do(x => x.PreviewGotKeyboardFocus -= OnPathBoxGotFocus);
            BreadCrumbsPathBox.Do(x => x.PreviewLostKeyboardFocus -= OnPathBoxLostFocus);
        }
        void OnPathBoxLostFocus(object sender, RoutedEventArgs e) {
            State = BreadCrumbsBoxState.Crumbs;
        }
        void OnPathBoxGotFocus(object sender, RoutedEventArgs e) {
            State = BreadCrumbsBoxState.Path;
        }
    }
}
