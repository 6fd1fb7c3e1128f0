/*
 * Breadcrumb nodes wrap a data object and read their display text, image and children flag through
 * the owning control's DataController; a node built without a control skips those lookups.
 * Children appear when a children source is set: each source item becomes a child node with this
 * node as parent, passed through GetActualChildrenNodes. Changing IsExpanded reports the expansion
 * or collapse to the control. The root subclass puts its collapsed crumbs, the original root and a
 * shared separator in front of its real children.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Media;
    using DevExpress.Mvvm;
    using DevExpress.Mvvm.Native;
    public class BreadCrumbNode : BindableBase {
        protected internal BreadCrumbControl BreadCrumb { get; private set; }
        public BreadCrumbNode Parent { get; private set; }
        public object Data { get; private set; }
        public string DisplayData { get; private set; }
        public ImageSource ImageSource { get; private set; }
        public bool HasChildren { get; private set; }
        public bool IsExpanded {
            get { return GetProperty(() => IsExpanded); }
            set { SetProperty(() => IsExpanded, value, OnIsExpandedChanged); }
        }
        public IEnumerable<BreadCrumbNode> Children {
            get { return GetProperty(() => Children); }
            private set { SetProperty(() => Children, value); }
        }
        public IEnumerable<object> ChildrenDataSource {
            get { return GetProperty(() => ChildrenDataSource); }
            private set { SetProperty(() => ChildrenDataSource, value, OnChildrenDataSourceChanged); }
        }
        public BreadCrumbNode(BreadCrumbControl breadCrumb, BreadCrumbNode parent, object data) {
            BreadCrumb = breadCrumb;
            Parent = parent;
            Data = data;
            ChildrenDataSource = null;
            IsExpanded = false;
            // Nodes without a control, such as the shared separator, get no display data, image or
            // children flag.
            if(breadCrumb == null)
                return;
            DisplayData = BreadCrumb.DataController.GetDisplayData(Data);
            ImageSource = BreadCrumb.DataController.GetImageSource(Data);
            HasChildren = BreadCrumb.DataController.HasChildren(Data);
        }
        /// <summary>
        /// Calls back into BreadCrumb, so it relies on a node that was built with a control.
        /// </summary>
        void OnIsExpandedChanged() {
            if (IsExpanded)
                BreadCrumb.NotifyNodeExpanded(this);
            else
                BreadCrumb.NotifyNodeCollapsed(this);
        }
        internal void ClearChildrenSource() {
            SetChildrenSource(null);
        }
        internal void SetChildrenSource(IEnumerable<object> source) {
            ChildrenDataSource = source;
        }
        void OnChildrenDataSourceChanged() {
            // With turns a null source into null Children; Select is deferred, so child nodes are
            // created as Children is enumerated.
            Children = ChildrenDataSource.With(x => GetActualChildrenNodes(x.Select(child => new BreadCrumbNode(BreadCrumb, this, child))));
        }
        protected virtual IEnumerable<BreadCrumbNode> GetActualChildrenNodes(IEnumerable<BreadCrumbNode> childrenNodes) {
            return childrenNodes;
        }
    }
    public class BreadCrumbRootNode : BreadCrumbNode {
        public BreadCrumbNode OriginRootNode { get; private set; }
        public IEnumerable<BreadCrumbNode> CollapsedNodes { get; set; }
        /// <summary>
        /// Copies the control, parent and data of the origin node, so the DataController lookups
        /// run again for the wrapper.
        /// </summary>
        public BreadCrumbRootNode(BreadCrumbNode originRootNode, IEnumerable<BreadCrumbNode> collapsedNodes) : base(originRootNode.BreadCrumb, originRootNode.Parent, originRootNode.Data) {
            OriginRootNode = originRootNode;
            CollapsedNodes = collapsedNodes;
        }
        protected override IEnumerable<BreadCrumbNode> GetActualChildrenNodes(IEnumerable<BreadCrumbNode> children) {
            // With CollapsedNodes [C, B] and children [X, Y] the result is [C, B, origin,
            // separator, X, Y]; with no children only [C, B] is returned.
            return children.Any() ? CollapsedNodes.Concat(OriginRootNode.Yield()).Concat(BreadCrumbRootChildrenSeparatorNode.Instance.Yield()).Concat(children) : CollapsedNodes;
        }
    }
    public class BreadCrumbRootChildrenSeparatorNode : BreadCrumbNode {
        private BreadCrumbRootChildrenSeparatorNode(BreadCrumbControl breadCrumb, BreadCrumbNode parent, object data) : base (breadCrumb, parent, data) { }
        /// <summary>
        /// One shared instance serves as the separator for every root node; its null control leaves
        /// it with no display data.
        /// </summary>
        public static BreadCrumbRootChildrenSeparatorNode Instance = new BreadCrumbRootChildrenSeparatorNode(null, null, null);
    }
}
