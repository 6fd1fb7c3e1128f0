/*
 * Expands tree list nodes automatically, down to a set depth, when the behavior is attached and
 * whenever nodes are added. A Depth of -1 expands everything, and does so again on load and on
 * each change of the items source. Any other depth expands the current qualifying nodes in a pass
 * queued on the dispatcher. Each qualifying node is opened together with all its ancestors, and
 * subclasses narrow which nodes qualify by overriding CanExpand.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.TreeList;
namespace DevExpress.Garsator.DataAccess.Native {
    public class ExpandTreeListNodeBehavior : Behavior<TreeListView> {
        /// <summary>
        /// With this default of 1, only root-level nodes qualify.
        /// </summary>
        const int DefaultDepth = 1;
        public static readonly DependencyProperty DepthProperty;
        static ExpandTreeListNodeBehavior() {
            DependencyPropertyRegistrator<ExpandTreeListNodeBehavior>.New()
                .Register(d => d.Depth, out DepthProperty, DefaultDepth);
        }
        public int Depth {
            get { return (int)GetValue(DepthProperty); }
            set { SetValue(DepthProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            if(Depth == -1) {
                AssociatedObject.ExpandAllNodes();
                AssociatedObject.Loaded += AssociatedObject_Loaded;
                AssociatedObject.DataControl.ItemsSourceChanged += OnItemsSourceChanged;
            }
            else {
                // The pass is queued on the dispatcher, so it runs after the current work instead
                // of during attachment.
                Dispatcher.BeginInvoke(new Action(() => {
                    foreach(var node in AssociatedObject.Nodes) {
                        if(CanExpand(node)) {
                            ExpandToNode(node);
                        }
                    }
                }));
            }
            // This handler is subscribed for every Depth, so nodes added later follow the same
            // rule.
            AssociatedObject.NodeChanged += OnNodeChanged;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e) {
            AssociatedObject.ExpandAllNodes();
        }

        private void OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e) {
            AssociatedObject.ExpandAllNodes();
        }

        protected override void OnDetaching() {
            // All three handlers are removed whatever Depth is, matching the subscriptions made in
            // OnAttached.
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            AssociatedObject.DataControl.ItemsSourceChanged -= OnItemsSourceChanged;
            AssociatedObject.NodeChanged -= OnNodeChanged;
            base.OnDetaching();
        }
        private void OnNodeChanged(object sender, TreeListNodeChangedEventArgs e) {
            // Only additions trigger expansion; removals and other changes are ignored.
            if(e.ChangeType != DevExpress.Data.TreeList.NodeChangeType.Add) return;
            if(!CanExpand(e.Node)) return;
            ExpandToNode(e.Node);
        }
        protected virtual bool CanExpand(TreeListNode node) {
            // Level starts at zero for roots, so Depth 2 admits levels 0 and 1, and -1 admits
            // every node.
            return Depth == -1 || node.Level < Depth;
        }
        void ExpandToNode(TreeListNode node) {
            // Ancestors are expanded first, so a qualifying node becomes visible even when its
            // parents did not qualify themselves.
            if(node.ParentNode != null)
                ExpandToNode(node.ParentNode);
            node.IsExpanded = true;
        }
    }
}
