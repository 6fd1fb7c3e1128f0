/*
 * Implements a WPF breadcrumb navigation control that turns a current data item, obtained from a
 * data adapter through a data controller, into a root-to-leaf chain of BreadCrumbNode objects, a
 * textual path and a navigation history. Setting CurrentItem, CurrentPath or DataAdapter all
 * converge on UpdateState, which rebuilds crumbs, path and history in that order under a
 * DialogLocker so the writes it makes do not re-enter path parsing. The data controller answers
 * child and path queries through events that fill node children and the path box suggestions. The
 * SourceLocker is shared by path, item and state updates, and commands delegate to the navigation
 * controller created in the constructor.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Input;
    using DevExpress.Garsator.Bars;
    using DevExpress.Garsator.Dialogs.Native.Helpers;

    /// <summary>
    /// Template parts are optional to the code: OnApplyTemplate stores whatever GetTemplateChild
    /// returns, so a missing part leaves the matching property null.
    /// </summary>
    [TemplatePart(Name = PART_GoBackwardButton, Type = typeof(BarButtonItem))]
    [TemplatePart(Name = PART_GoForwardButton, Type = typeof(BarButtonItem))]
    [TemplatePart(Name = PART_GoUpButton, Type = typeof(BarButtonItem))]
    [TemplatePart(Name = PART_HistoryButton, Type = typeof(BarSubItem))]
    [TemplatePart(Name = PART_BreadCrumbCrumbsBox, Type = typeof(BreadCrumbCrumbsBox))]
    public class BreadCrumbControl : System.Windows.Controls.Control {
        const string PART_GoBackwardButton = "PART_GoBackwardButton";
        const string PART_GoForwardButton = "PART_GoForwardButton";
        const string PART_GoUpButton = "PART_GoUpButton";
        const string PART_HistoryButton = "PART_HistoryButton";
        const string PART_BreadCrumbCrumbsBox = "PART_BreadCrumbCrumbsBox";

        /// <summary>
        /// Properties whose type is paired with a DependencyPropertyKey are read-only to outside
        /// code; only this class can set them through the private setters that pass the key.
        /// </summary>
        public static readonly DependencyProperty DataAdapterProperty;
        public static readonly DependencyProperty CurrentPathProperty;
        public static readonly DependencyProperty CurrentItemProperty;
        public static readonly DependencyProperty CurrentNodeProperty;
        static readonly DependencyPropertyKey CurrentNodePropertyKey;
        public static readonly DependencyProperty GoBackwardCommandProperty;
        static readonly DependencyPropertyKey GoBackwardCommandPropertyKey;
        public static readonly DependencyProperty GoForwardCommandProperty;
        static readonly DependencyPropertyKey GoForwardCommandPropertyKey;
        public static readonly DependencyProperty GoUpCommandProperty;
        static readonly DependencyPropertyKey GoUpCommandPropertyKey;
        public static readonly DependencyProperty GoToRecentLocationCommandProperty;
        static readonly DependencyPropertyKey GoToRecentLocationCommandPropertyKey;
        public static readonly DependencyProperty NavigateToBreadCrumbCommandProperty;
        static readonly DependencyPropertyKey NavigateToBreadCrumbCommandPropertyKey;
        public static readonly DependencyProperty BreadCrumbsProperty;
        static readonly DependencyPropertyKey BreadCrumbsPropertyKey;
        public static readonly DependencyProperty HistoryProperty;
        static readonly DependencyPropertyKey HistoryPropertyKey;
        public static readonly DependencyProperty TypedPathsProperty;
        static readonly DependencyPropertyKey TypedPathsPropertyKey;
        public static readonly DependencyProperty PathBoxSourceProperty;
        static readonly DependencyPropertyKey PathBoxSourcePropertyKey;
        public static readonly DependencyProperty PathBoxTextProperty;
        /// <summary>
        /// Attached, inherited property through which elements inside the template reach their
        /// owning BreadCrumbControl.
        /// </summary>
        public static readonly DependencyProperty BreadCrumbProperty;

        static BreadCrumbControl() {
            // Writable properties get change callbacks that drive the control's update logic; of
            // the read-only ones, only BreadCrumbs, History and PathBoxSource have callbacks.
            // BreadCrumb is registered with Inherits so the value set on the control flows down
            // the visual tree.
            DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<BreadCrumbControl>.New()
                .Register(x => x.DataAdapter, out DataAdapterProperty, default(IBreadCrumbDataAdapter), (o, e) => o.OnDataAdapterChanged((IBreadCrumbDataAdapter)e.OldValue))
                .Register(x => x.CurrentPath, out CurrentPathProperty, default(string), (o, e) => o.OnCurrentPathChanged((string)e.OldValue))
                .Register(x => x.CurrentItem, out CurrentItemProperty, default(object), (o, e) => o.OnCurrentItemChanged(e.OldValue))
                .Register(x => x.PathBoxText, out PathBoxTextProperty, default(string), (o, e) => o.OnPathBoxTextChanged((string)e.OldValue))
                .RegisterReadOnly(x => x.CurrentNode, out CurrentNodePropertyKey, out CurrentNodeProperty, default(BreadCrumbNode))
                .RegisterReadOnly(x => x.GoBackwardCommand, out GoBackwardCommandPropertyKey, out GoBackwardCommandProperty, default(ICommand))
                .RegisterReadOnly(x => x.GoForwardCommand, out GoForwardCommandPropertyKey, out GoForwardCommandProperty, default(ICommand))
                .RegisterReadOnly(x => x.GoUpCommand, out GoUpCommandPropertyKey, out GoUpCommandProperty, default(ICommand))
                .RegisterReadOnly(x => x.GoToRecentLocationCommand, out GoToRecentLocationCommandPropertyKey, out GoToRecentLocationCommandProperty, default(DevExpress.Mvvm.ICommand<BreadCrumbNode>))
                .RegisterReadOnly(x => x.NavigateToBreadCrumbCommand, out NavigateToBreadCrumbCommandPropertyKey, out NavigateToBreadCrumbCommandProperty, default(DevExpress.Mvvm.ICommand<BreadCrumbNode>))
                .RegisterReadOnly(x => x.BreadCrumbs, out BreadCrumbsPropertyKey, out BreadCrumbsProperty, default(ReadOnlyCollection<BreadCrumbNode>), (o, e) => o.OnBreadCrumbsChanged((ReadOnlyCollection<BreadCrumbNode>)e.OldValue))
                .RegisterReadOnly(x => x.History, out HistoryPropertyKey, out HistoryProperty, default(ReadOnlyCollection<BreadCrumbHistoryItem>), (o, e) => o.OnHistoryChanged((ReadOnlyCollection<BreadCrumbHistoryItem>)e.OldValue))
                .RegisterReadOnly(x => x.TypedPaths, out TypedPathsPropertyKey, out TypedPathsProperty, default(ICollection<string>))
                .RegisterReadOnly(x => x.PathBoxSource, out PathBoxSourcePropertyKey, out PathBoxSourceProperty, default(IEnumerable<string>), (o, e) => o.OnPathBoxSourceChanged((IEnumerable<string>)e.OldValue))
                .RegisterAttached(x => GetBreadCrumb(x), out BreadCrumbProperty, default(BreadCrumbControl), FrameworkPropertyMetadataOptions.Inherits)
            .OverrideDefaultStyleKey();
        }

        public IBreadCrumbDataAdapter DataAdapter {
            get { return (IBreadCrumbDataAdapter)GetValue(DataAdapterProperty); }
            set { SetValue(DataAdapterProperty, value); }
        }
        public string CurrentPath {
            get { return (string)GetValue(CurrentPathProperty); }
            set { SetValue(CurrentPathProperty, value); }
        }
        public object CurrentItem {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }
        public BreadCrumbNode CurrentNode {
            get { return (BreadCrumbNode)GetValue(CurrentNodeProperty); }
            private set { SetValue(CurrentNodePropertyKey, value); }
        }
        public ICommand GoBackwardCommand {
            get { return (ICommand)GetValue(GoBackwardCommandProperty); }
            private set { SetValue(GoBackwardCommandPropertyKey, value); }
        }
        public ICommand GoForwardCommand {
            get { return (ICommand)GetValue(GoForwardCommandProperty); }
            private set { SetValue(GoForwardCommandPropertyKey, value); }
        }
        public ICommand GoUpCommand {
            get { return (ICommand)GetValue(GoUpCommandProperty); }
            private set { SetValue(GoUpCommandPropertyKey, value); }
        }
        public DevExpress.Mvvm.ICommand<BreadCrumbNode> GoToRecentLocationCommand { 
            get { return (DevExpress.Mvvm.ICommand<BreadCrumbNode>)GetValue(GoToRecentLocationCommandProperty); }
            private set { SetValue(GoToRecentLocationCommandPropertyKey, value);}
        }
        public DevExpress.Mvvm.ICommand<BreadCrumbNode> NavigateToBreadCrumbCommand {
            get { return (DevExpress.Mvvm.ICommand<BreadCrumbNode>)GetValue(NavigateToBreadCrumbCommandProperty); }
            private set { SetValue(NavigateToBreadCrumbCommandPropertyKey, value); }
        }
        public ReadOnlyCollection<BreadCrumbNode> BreadCrumbs {
            get { return (ReadOnlyCollection<BreadCrumbNode>)GetValue(BreadCrumbsProperty); }
            private set { SetValue(BreadCrumbsPropertyKey, value); }
        }
        public ReadOnlyCollection<BreadCrumbHistoryItem> History {
            get { return (ReadOnlyCollection<BreadCrumbHistoryItem>)GetValue(HistoryProperty); }
            private set { SetValue(HistoryPropertyKey, value); }
        }
        public ICollection<string> TypedPaths {
            get { return (ICollection<string>)GetValue(TypedPathsProperty); }
            private set { SetValue(TypedPathsPropertyKey, value); }
        }
        public string PathBoxText {
            get { return (string)GetValue(PathBoxTextProperty); }
            set { SetValue(PathBoxTextProperty, value); }
        }
        public IEnumerable<string> PathBoxSource {
            get { return (IEnumerable<string>)GetValue(PathBoxSourceProperty); }
            private set { SetValue(PathBoxSourcePropertyKey, value); }
        }

        /// <summary>
        /// Returns the nearest BreadCrumbControl inherited from an ancestor, or null when the
        /// element is not inside one.
        /// </summary>
        public static BreadCrumbControl GetBreadCrumb(DependencyObject d) {
            return (BreadCrumbControl)d.GetValue(BreadCrumbProperty);
        }
        public static void SetBreadCrumb(DependencyObject d, BreadCrumbControl value) {
            d.SetValue(BreadCrumbProperty, value);
        }

        public event EventHandler<BreadCrumbCurrentItemChangedEventArgs> CurrentItemChanged;
        /// <summary>
        /// Each Raise helper passes the handler to MayBe.Do, so raising with no subscribers does
        /// nothing.
        /// </summary>
        void RaiseCurrentItemChanged(BreadCrumbCurrentItemChangedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(CurrentItemChanged, x => x(this, args));
        }
        public event EventHandler<BreadCrumbBreadCrumbsChangedEventArgs> BreadCrumbsChanged;
        void RaiseBreadCrumbsChanged(BreadCrumbBreadCrumbsChangedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(BreadCrumbsChanged, x => x(this, args));
        }
        public event EventHandler<BreadCrumbWrongPathEventArgs> WrongPathTyped;
        void RaiseWrongPathTyped(BreadCrumbWrongPathEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(WrongPathTyped, x => x(this, args));
        }
        public event EventHandler<BreadCrumbNodeExpandedEventArgs> NodeExpanded;
        void RaiseNodeExpanded(BreadCrumbNodeExpandedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(NodeExpanded, x => x(this, args));
        }
        public event EventHandler<BreadCrumbNodeCollapsedEventArgs> NodeCollapsed;
        void RaiseNodeCollapsed(BreadCrumbNodeCollapsedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(NodeCollapsed, x => x(this, args));
        }
        public event EventHandler<BreadCrumbHistoryChangedEventArgs> HistoryChanged;
        void RaiseHistoryChanged(BreadCrumbHistoryChangedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(HistoryChanged, x => x(this, args));
        }
        public event EventHandler<BreadCrumbPathBoxSourceItemChangedEventArgs> PathBoxSourceItemChanged;
        void RaisePathBoxSourceItemChanged(BreadCrumbPathBoxSourceItemChangedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(PathBoxSourceItemChanged, x => x(this, args));
        }

        public event EventHandler<BreadCrumbPathBoxSourceChangedEventArgs> PathBoxSourceChanged;
        void RaisePathBoxSourceChanged(BreadCrumbPathBoxSourceChangedEventArgs args) {
            DevExpress.Mvvm.Native.MayBe.Do(PathBoxSourceChanged, x => x(this, args));
        }

        protected BarButtonItem GoBackwardButton { get; private set; }
        protected BarButtonItem GoForwardButton { get; private set; }
        protected BarButtonItem GoUpButton { get; private set; }
        protected BarSubItem HistoryButton { get; private set; }
        protected BreadCrumbCrumbsBox BreadCrumbCrumbsBox { get; private set; }

        /// <summary>
        /// True when there is nothing to show: with no item or no adapter, the update steps clear
        /// crumbs, path and navigation instead of computing them.
        /// </summary>
        bool ResetOnUpdate { get { return CurrentItem == null || DataAdapter == null; } }

        protected BreadCrumbNavigationController NavigationController { get; private set; }

        BreadCrumbDataController dataController;
        /// <summary>
        /// Setting a different controller swaps event subscriptions from the old one to the new
        /// one; assigning the same instance is ignored so handlers are never attached twice.
        /// </summary>
        protected internal BreadCrumbDataController DataController {
            get { return dataController; }
            private set {
                if(value == dataController)
                    return;
                var oldValue = dataController;
                dataController = value;
                OnDataControllerChanged(oldValue);
            }
        }

        object pathBoxSourceItem;
        /// <summary>
        /// Item whose child paths feed the path box suggestions; the setter uses object.Equals, so
        /// an equal value does not restart the query.
        /// </summary>
        public object PathBoxSourceItem {
            get { return pathBoxSourceItem; }
            set {
                if(object.Equals(pathBoxSourceItem, value))
                    return;
                var oldValue = pathBoxSourceItem;
                pathBoxSourceItem = value;
                OnPathBoxSourceItemChanged(oldValue);
            }
        }
        /// <summary>
        /// Guards against re-entrancy: state updates run as locked actions, and path parsing and
        /// the CurrentItemChanged event are skipped while a locked action is running.
        /// </summary>
        DialogLocker SourceLocker { get; set; }

        public BreadCrumbControl() {
            // Setting the inherited attached property on itself makes every descendant resolve
            // GetBreadCrumb to this control.
            SetBreadCrumb(this, this);
            SourceLocker = new DialogLocker();

            // The navigation controller must exist before CreateCommands, because the commands
            // bind its methods as execute and can-execute delegates.
            NavigationController = CreateNavigationController();
            // Assigning through the property subscribes to the controller's query events; it is
            // created again whenever DataAdapter changes.
            DataController = CreateDataController();
            CreateCommands();
            // A HashSet, so typing the same valid path twice records it once.
            TypedPaths = new HashSet<string>();
        }

        protected virtual BreadCrumbNavigationController CreateNavigationController() {
            return new BreadCrumbNavigationController(this);
        }
        protected virtual BreadCrumbDataController CreateDataController() {
            return new BreadCrumbDataController(this);
        }

        void CreateCommands() {
            CreateNavigationCommands();
        }
        void CreateNavigationCommands() {
            GoBackwardCommand = CreateBackwardCommand();
            GoForwardCommand = CreateForwardCommand();
            GoUpCommand = CreateGoUpCommand();
            GoToRecentLocationCommand = CreateGoToRecentLocationCommand();
            NavigateToBreadCrumbCommand = CreateNavigateToBreadCrumbCommand();
        }
        protected virtual ICommand CreateBackwardCommand() {
            // Enablement comes from NavigationController.CanGoBackward; the forward, up and
            // recent-location commands follow the same pattern with their own predicates.
            return new DevExpress.Mvvm.DelegateCommand(NavigationController.GoBackward, NavigationController.CanGoBackward);
        }
        protected virtual ICommand CreateForwardCommand() {
            return new DevExpress.Mvvm.DelegateCommand(NavigationController.GoForward, NavigationController.CanGoForward);
        }
        protected virtual ICommand CreateGoUpCommand() {
            return new DevExpress.Mvvm.DelegateCommand(NavigationController.GoUp, NavigationController.CanGoUp);
        }
        protected virtual DevExpress.Mvvm.ICommand<BreadCrumbNode> CreateGoToRecentLocationCommand() {
            return new DevExpress.Mvvm.DelegateCommand<BreadCrumbNode>(NavigationController.GoToRecentLocation, NavigationController.CanGoToRecentLocation);
        }
        protected virtual DevExpress.Mvvm.ICommand<BreadCrumbNode> CreateNavigateToBreadCrumbCommand() {
            // No can-execute predicate is given, so this command is always enabled and leaves
            // every check to NavigationController.Navigate.
            return new DevExpress.Mvvm.DelegateCommand<BreadCrumbNode>(NavigationController.Navigate);
        }
        void OnDataControllerChanged(BreadCrumbDataController oldValue) {
            // Detaching from the old controller first keeps its late query results from reaching
            // this control after it has been replaced.
            UnsubscribeDataControllerEvents(oldValue);
            SubscribeDataControllerEvents(DataController);
        }
        void SubscribeDataControllerEvents(BreadCrumbDataController dataController) {
            DevExpress.Mvvm.Native.MayBe.Do(dataController, x => {
                x.ChildrenQueryCompleted += OnChildrenQueryCompleted;
                x.PathsQueryCompleted += OnChildrenPathsQueryCompleted;
            });
        }
        void UnsubscribeDataControllerEvents(BreadCrumbDataController dataController) {
            DevExpress.Mvvm.Native.MayBe.Do(dataController, x => {
                x.ChildrenQueryCompleted -= OnChildrenQueryCompleted;
                x.PathsQueryCompleted -= OnChildrenPathsQueryCompleted;
            });
        }
        /// <summary>
        /// Completes the expand sequence started by NotifyNodeExpanded: the children are attached
        /// to the node before NodeExpanded is raised, so handlers see them.
        /// </summary>
        void OnChildrenQueryCompleted(object sender, BreadCrumbChildrenQueryCompletedEventArgs e) {
            e.ParentNode.SetChildrenSource(e.Children);
            RaiseNodeExpanded(new BreadCrumbNodeExpandedEventArgs(e.ParentNode));
        }
        void OnChildrenPathsQueryCompleted(object sender, BreadCrumbChildrenPathsQueryCompletedEventArgs e) {
            // Writes through the read-only key, which in turn fires OnPathBoxSourceChanged; the
            // event then reports both the raw children and the resulting path strings.
            PathBoxSource = e.Paths;
            RaisePathBoxSourceChanged(new BreadCrumbPathBoxSourceChangedEventArgs(e.Children, PathBoxSource));
        }
        void OnPathBoxTextChanged(string oldValue) {
            // Typing in the path box maps the text to the item whose children should be suggested;
            // the query restarts only if that item differs from the current one.
            PathBoxSourceItem = DataController.GetParentByPath(PathBoxText);
        }
        void OnPathBoxSourceItemChanged(object oldValue) {
            // Order matters: the query for the previous item is cancelled and the old suggestions
            // cleared before the new query starts, so stale suggestions are not shown while the
            // new query runs.
            DataController.CancelChildrenQuery(oldValue);
            PathBoxSource = null;
            DataController.QueryChildrenPaths(PathBoxSourceItem);
            RaisePathBoxSourceItemChanged(new BreadCrumbPathBoxSourceItemChangedEventArgs(oldValue, PathBoxSourceItem));
        }
        void OnPathBoxSourceChanged(IEnumerable<string> oldValue) {
        }
        void OnCurrentPathChanged(string oldValue) {
            // Skipped while UpdateState holds the lock, so the normalized path it writes back is
            // not parsed a second time.
            SourceLocker.DoIfNotLocked(() => {
                var item = DataController.ParsePath(CurrentPath);
                if(item == null) {
                    RaiseWrongPathTyped(new BreadCrumbWrongPathEventArgs(CurrentPath));
                    // An unparseable path is reverted to the previous value inside a locked
                    // action, so the revert itself does not trigger parsing or another
                    // WrongPathTyped event.
                    SourceLocker.DoLockedActionIfNotLocked(() => SetCurrentPath(oldValue));
                    return;
                }
                // Setting the item triggers OnCurrentItemChanged, which rebuilds the crumbs and
                // rewrites CurrentPath from the item; the typed text is added to TypedPaths only
                // after that succeeds.
                SetCurrentItem(item);
                TypedPaths.Add(CurrentPath);
            });
        }
        void OnDataAdapterChanged(IBreadCrumbDataAdapter oldValue) {
            // The controller is rebuilt before the state update so crumbs and path are computed
            // with the new adapter.
            UpdateDataController();
            UpdateState();
        }
        void OnCurrentItemChanged(object oldValue) {
            // State is rebuilt first, so CurrentItemChanged handlers see crumbs, path and history
            // that already match the new item; the event is suppressed when the change came from
            // inside a locked action.
            UpdateState();
            SourceLocker.DoIfNotLocked(() => RaiseCurrentItemChanged(new BreadCrumbCurrentItemChangedEventArgs(oldValue, CurrentItem)));
        }

        void UpdateDataController() {
            DataController = CreateDataController();
        }
        void UpdateState() {
            // Runs only if no locked action is already running, which stops nested updates. Crumbs
            // are built before navigation because UpdateNavigationState navigates to CurrentNode.
            SourceLocker.DoLockedActionIfNotLocked(() => {
                UpdateBreadCrumbsState();
                UpdateCurrentPath();
                UpdateNavigationState();
            });
        }
        void UpdateBreadCrumbsState() {
            if(ResetOnUpdate) {
                BreadCrumbs = null;
                CurrentNode = null;
                return;
            }
            var dataObjects = new List<object>();
            // Walks from the current item up through GetParent until it returns null, collecting
            // the leaf first.
            for(var d = CurrentItem; d != null; d = DataController.GetParent(d))
                dataObjects.Add(d);
            // Example: item C with parent B whose parent is A collects [C, B, A]; reversing gives
            // [A, B, C], so the loop builds A with no parent, B under A and C under B, and
            // CurrentNode becomes C's node.
            dataObjects.Reverse();
            var nodes = new List<BreadCrumbNode>();
            BreadCrumbNode node = null;
            foreach(var d in dataObjects) {
                node = new BreadCrumbNode(this, node, d);
                nodes.Add(node);
            }
            // A new collection instance is assigned each time, so the property change callback
            // fires and BreadCrumbsChanged is raised on every rebuild.
            BreadCrumbs = new ReadOnlyCollection<BreadCrumbNode>(nodes);
            CurrentNode = node;
        }
        void UpdateNavigationState() {
            if(ResetOnUpdate) {
                NavigationController.Reset();
            } else {
                // Navigating to the freshly built leaf node is what records the location in the
                // navigation history.
                NavigationController.Navigate(CurrentNode);
            }
            // Rewrapping the history list creates a new instance, so HistoryChanged is raised
            // after every state update, including resets.
            History = new ReadOnlyCollection<BreadCrumbHistoryItem>(NavigationController.NavigationHistory.History);
        }
        void UpdateCurrentPath() {
            if(ResetOnUpdate) {
                SetCurrentPath(null);
                return;
            }
            // Writes the canonical path of the item, so text typed in another form is replaced by
            // the data controller's form; the lock held by UpdateState keeps this from being
            // parsed again.
            SetCurrentPath(DataController.GetPath(CurrentItem));
        }
        void OnBreadCrumbsChanged(ReadOnlyCollection<BreadCrumbNode> oldValue) {
            RaiseBreadCrumbsChanged(new BreadCrumbBreadCrumbsChangedEventArgs(oldValue, BreadCrumbs));
        }
        void OnHistoryChanged(ReadOnlyCollection<BreadCrumbHistoryItem> oldValue) {
            RaiseHistoryChanged(new BreadCrumbHistoryChangedEventArgs(oldValue, History));
        }

        /// <summary>
        /// The casts are direct: a part with the wrong type throws InvalidCastException, while an
        /// absent part yields null.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            GoBackwardButton = (BarButtonItem)GetTemplateChild(PART_GoBackwardButton);
            GoForwardButton = (BarButtonItem)GetTemplateChild(PART_GoForwardButton);
            GoUpButton = (BarButtonItem)GetTemplateChild(PART_GoUpButton);
            HistoryButton = (BarSubItem)GetTemplateChild(PART_HistoryButton);
            BreadCrumbCrumbsBox = (BreadCrumbCrumbsBox)GetTemplateChild(PART_BreadCrumbCrumbsBox);
        }
        void SetCurrentPath(string value) {
            // SetCurrentValue changes the effective value without removing a binding set on the
            // property, so internal updates do not break a two-way binding to CurrentPath.
            SetCurrentValue(CurrentPathProperty, value);
        }
        internal void SetCurrentItem(object value) {
            // Internal so nodes and controllers can change the item without replacing a binding;
            // it still passes through OnCurrentItemChanged and UpdateState.
            SetCurrentValue(CurrentItemProperty, value);
        }

        internal void NotifyNodeExpanded(BreadCrumbNode node) {
            // Only starts the query; the node's children and the NodeExpanded event arrive later
            // through OnChildrenQueryCompleted.
            DataController.QueryChildren(node);
        }
        internal void NotifyNodeCollapsed(BreadCrumbNode node) {
            // Any query still pending for this node is cancelled first so its result cannot refill
            // children that are about to be cleared.
            DataController.CancelChildrenQuery(node.Data);
            RaiseNodeCollapsed(new BreadCrumbNodeCollapsedEventArgs(node));
            // Children are cleared after NodeCollapsed is raised, so handlers can still inspect
            // them.
            node.ClearChildrenSource();
        }
    }
}
