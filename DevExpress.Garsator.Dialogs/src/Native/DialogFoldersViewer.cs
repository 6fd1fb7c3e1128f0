/*
 * Shows a file dialog's shell folders as a one-column tree and keeps it in step with the dialog's
 * navigation model. Setting DialogController hooks the controller's new-folder and closing events,
 * creates drag-drop and context-menu helpers bound to its window handle, and rebuilds the root
 * nodes from the shell model; changing Filters rebuilds them too. Child folders are filled lazily:
 * each node waits on its item calculation task, then fills its children on the UI thread with the
 * current filters. Mouse clicks navigate or toggle nodes, F2 and a context command open an inline
 * editor that renames through the file operation helper, and a new folder is put into rename once
 * it appears under the focused node.
 */
using DevExpress.Dialogs.Core;
using DevExpress.Dialogs.Core.Base;
using DevExpress.Dialogs.Core.Base.Helpers;
using DevExpress.Dialogs.Core.Collections;
using DevExpress.Dialogs.Core.ContextMenu;
using DevExpress.Dialogs.Core.DragDrop;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Dialogs.Core.Navigation;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Dialogs.Native.Helpers;
using DevExpress.Garsator.Grid.TreeList;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DevExpress.Garsator.Dialogs.Native {
    public partial class DialogFoldersViewer : DevExpress.Garsator.Grid.TreeListControl, ICommandsProvider {
        /// <summary>
        /// Set with the DependencyPropertyRegistrator in the static constructor, so its change
        /// callback runs OnDialogControllerChanged with the previous controller.
        /// </summary>
        public static readonly DependencyProperty DialogControllerProperty;
        public static readonly DependencyProperty FiltersProperty;

        /// <summary>
        /// Filter list that ActualFilters puts in front of the user filters whenever hidden items
        /// are not to be shown.
        /// </summary>
        IFilterInfo[] baseFilters = new IFilterInfo[] { HiddenFoldersFilter.Filter };
        /// <summary>
        /// Holds the latest continuation from InitializeSubNodesAsync; it stays null when the node
        /// has no CurrentItemsInfo.
        /// </summary>
        Task fillNodesTask;
        DragDropHelperBase dragDropHelper;
        IContextMenuProvider contextMenuProvider;

        static DialogFoldersViewer() {
            // Both callbacks receive the old value; the new one is read back through the property
            // getters.
            DependencyPropertyRegistrator<DialogFoldersViewer>
                .New()
                .Register(x => x.DialogController, out DialogControllerProperty, null, (o, e) => o.OnDialogControllerChanged((DialogControllerBase)e.OldValue))
                .Register(x => x.Filters, out FiltersProperty, null, (o, e) => o.OnFiltersChanged((IEnumerable<IFilterInfo>)e.OldValue));
        }
        public DialogControllerBase DialogController { get { return (DialogControllerBase)GetValue(DialogControllerProperty); } set { SetValue(DialogControllerProperty, value); } }
        public IEnumerable<IFilterInfo> ActualFilters {
            get {
                IEnumerable<IFilterInfo> filters = (IEnumerable<IFilterInfo>)GetValue(FiltersProperty);
                if(!ShellSettings.Settings.ShowHiddenItems) {
                    // The hidden-folders filter is prepended only when the shell settings hide
                    // hidden items; otherwise the user-supplied filters are returned unchanged,
                    // and these can be null.
                    if(filters == null) return baseFilters;
                    // Example: with hidden items off and Filters set to {A}, the result is
                    // {HiddenFoldersFilter.Filter, A}; with Filters null it is the one
                    // hidden-folders filter.
                    return baseFilters.Concat(filters);
                }
                return filters;
            }
        }
        /// <summary>
        /// The getter returns the combined ActualFilters rather than the stored value, so reading
        /// Filters back can differ from what was assigned.
        /// </summary>
        public IEnumerable<IFilterInfo> Filters { get { return ActualFilters; } set { SetValue(FiltersProperty, value); } }
        /// <summary>
        /// Null while no controller is set; callers use Do/With so they skip work in that case.
        /// </summary>
        TreeViewModel ShellModel { get { return DialogController.With(x => x.ShellModel); } }
        DialogTreeListView DialogFoldersViewerView { get { return View as DialogTreeListView; } }
        /// <summary>
        /// Holds a new-folder request until the focused node's children change; created in the
        /// constructor so it exists before any controller event can arrive.
        /// </summary>
        DialogPostponedAction<NewFolderInfo> NewFolderCreatedAction { get; set; }
        public DialogFoldersViewer() {
            InitializeProperties();
            InitializeColumns();
            NewFolderCreatedAction = new DialogPostponedAction<NewFolderInfo>(OnNewFolderCreated);
        }
        protected override DevExpress.Garsator.Grid.DataViewBase CreateDefaultView() {
            return new DialogTreeListView();
        }
        /// <summary>
        /// View-bound setup is repeated here because a new view replaces the old one's settings and
        /// event handlers.
        /// </summary>
        protected override void ApplyNewView() {
            base.ApplyNewView();
            InitializeViewProperties();
            InitializeRename();
        }
        private void InitializeProperties() {
            DesignTimeShowSampleData = false;
            ScrollBarExtensions.SetAllowMouseScrolling(this, true);
            ScrollBarExtensions.SetAllowShiftKeyMode(this, true);
            // With no multi-selection, the focused node alone is the current folder for
            // navigation, rename and context commands.
            SelectionMode = DevExpress.Garsator.Grid.MultiSelectMode.None;
        }
        private void InitializeColumns() {
            Columns.Add(new DevExpress.Garsator.Grid.TreeListColumn() {
                FieldName = "DisplayText",
                VisibleIndex = 0
            });
        }
        private void InitializeViewProperties() {
            View.AllowEditing = false;
            View.AllowScrollingOnDrag = true;
            View.AllowTreeIndentScrolling = true;
            // Children are filled by OnTreeNodeExpanded and UpdateNode instead of by the grid.
            View.FetchSublevelChildrenOnExpand = false;
            View.NavigationStyle = DevExpress.Garsator.Grid.GridViewNavigationStyle.Row;
            View.ShowColumnHeaders = false;
            View.ShowIndicator = false;
            View.ShowHorizontalLines = false;
            View.ShowNodeImages = true;
            View.ShowVerticalLines = false;
            View.TreeColumnFieldName = "DisplayText";
            View.TreeLineStyle = DevExpress.Garsator.Grid.TreeListLineStyle.None;
            View.VerticalScrollbarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
        }
        private void OnFiltersChanged(IEnumerable<IFilterInfo> oldValue) {
            InitializeNodes();
        }


        /// <summary>
        /// Swaps event subscriptions from the old to the new controller before rebuilding, so
        /// events from a replaced controller no longer reach this control. When the controller is
        /// set to null, as Dispose does, only the unsubscribe step runs.
        /// </summary>
        private void OnDialogControllerChanged(DialogControllerBase oldValue) {
            oldValue.Do(x => { UnsubscribeDialogControllerEvents(x); });
            DialogController.Do(x => {
                SubscribeDialogControllerEvents(x);
                // These helpers need DialogWindowHandle, so they are created only once a non-null
                // controller is present.
                InitializeComponentsViaHandle();
            });
            ShellModel.Do(model => { UpdateNodes(); });
        }
        private void SubscribeDialogControllerEvents(DialogControllerBase dialogController) {
            dialogController.Do(x => {
                x.MakeNewFolderRequested += OnMakeNewFolderRequested;
                x.DialogClosing += OnDialogClosing;
            });

        }
        private void UnsubscribeDialogControllerEvents(DialogControllerBase dialogController) {
            dialogController.Do(x => {
                x.MakeNewFolderRequested -= OnMakeNewFolderRequested;
                x.DialogClosing -= OnDialogClosing;
            });

        }
        private void InitializeComponentsViaHandle() {
            InitializeDragDrop();
            InitializeContextMenu();
        }
        /// <summary>
        /// Disposes the folder objects held by the current nodes before the tree is rebuilt from
        /// the shell model.
        /// </summary>
        private void UpdateNodes() {
            DisposeShellFolders();
            InitializeNodes();
        }
        private void InitializeNodes() {
            // The expand handler is detached while nodes are cleared, re-added and expanded, and
            // reattached only afterwards, so the expansion done here does not start the lazy child
            // load in UpdateNode.
            View.NodeExpanded -= OnTreeNodeExpanded;
            View.Nodes.Clear();
            ShellModel.With(x => x.RootFolders).ForEach(x => View.Nodes.Add(PlatformHelper.CreateFolderViewerNode(this, x)));
            OriginExpand();
            View.NodeExpanded += OnTreeNodeExpanded;
        }


        /// <summary>
        /// Tries the root folders in order, asking for the absolute pidl chain from the current
        /// path to that root, until it gets a non-empty list whose first entry is non-zero or runs
        /// out of roots.
        /// </summary>
        private List<IntPtr> GetPidls() {
            List<IntPtr> pidls = new List<IntPtr>();
            int i = 0;
            IShellObjectFolder item = ShellModel.RootFolders.ElementAtOrDefault(i);
            while((pidls.Count < 1 || pidls[0] == IntPtr.Zero) && item != null) {
                pidls = NavigationHelper.GetFullAbsolutePidlPaths(ShellModel.NavigationController.QueryCurrentPath(), item.AbsolutePidl);
                item = ShellModel.RootFolders.ElementAtOrDefault(i);
                ++i;
            }
            // Reversed so that, as OriginExpandCore consumes it, entry 0 is matched against the
            // top-level nodes and each later entry against the children of the previous match.
            pidls.Do(x => { x.Reverse(); });
            return pidls;
        }
        /// <summary>
        /// Walks one level per pidl: for pidls [root, child], the top-level node equal to root is
        /// expanded and filled, then its child equal to child. It stops at the first level where no
        /// node matches.
        /// </summary>
        private void OriginExpandCore(List<IntPtr> pidls) {
            DevExpress.Garsator.Grid.TreeListNodeCollection nodes = View.Nodes;
            for(int i = 0; i < pidls.Count; i++) {
                DialogFoldersViewerNode node = nodes.Cast<DialogFoldersViewerNode>().FirstOrDefault(x => NativeMethods.Shell.ILIsEqual(x.Folder.AbsolutePidl, pidls[i]));
                if(node == null) break;
                node.IsExpanded = true;
                // Blocks the calling thread until the node's item calculation finishes, so
                // InitializeNode sees the full child list and the next level can be searched.
                node.CurrentItemsInfo.GetCollectionLinkCalculationInfo().CalculationTask.Wait();
                InitializeNode(node);
                nodes = node.Nodes;
            }
        }
        private void OnTreeNodeExpanded(object sender, DevExpress.Garsator.Grid.TreeList.TreeListNodeEventArgs e) {
            UpdateNode((DialogFoldersViewerNode)e.Node);
        }


        /// <summary>
        /// Runs on every expand; children are loaded only once, and only for folders that report
        /// subfolders, while the expand button state is refreshed every time.
        /// </summary>
        void UpdateNode(DialogFoldersViewerNode node) {
            if(!node.SubFoldersInitialized && node.Folder.HasSubFolders)
                InitializeSubNodesAsync(node, () => { InitializeSubNodesCallback(node); });
            node.UpdateExpandButtonVisibility();
        }
        /// <summary>
        /// The callback runs after the node's calculation task completes, on a pool thread, and is
        /// then marshalled to the dispatcher. If CurrentItemsInfo is null, no continuation is
        /// created and the callback never runs.
        /// </summary>
        void InitializeSubNodesAsync(DialogFoldersViewerNode parent, Action subNodesInitializedCallback) {
            fillNodesTask = parent
                .CurrentItemsInfo
                .With(x => x.GetCollectionLinkCalculationInfo().CalculationTask.ContinueWith(_ => {
                    ExecuteActionSynchronously(subNodesInitializedCallback);
                }));
        }
        void InitializeSubNodesCallback(DialogFoldersViewerNode node) {
            InitializeNode(node);
            View.BestFitColumns();
        }
        /// <summary>
        /// The begin/end pair wraps the node's child rebuild in a single data update of the grid.
        /// </summary>
        void InitializeNode(DialogFoldersViewerNode node) {
            BeginDataUpdate();
            node.InitializeNodes(Filters);
            EndDataUpdate();
        }
        /// <summary>
        /// Dispatcher.Invoke blocks the continuation thread until the action has run on the UI
        /// thread at the highest priority.
        /// </summary>
        private void ExecuteActionSynchronously(Action action) {
            Dispatcher.Invoke(action, System.Windows.Threading.DispatcherPriority.Send);
        }
        /// <summary>
        /// Only requests made in the folder-browser context are handled here; the folder info is
        /// stored until the focused node's children change.
        /// </summary>
        void OnMakeNewFolderRequested(object sender, MakeNewFolderRequestEventArgs e) {
            if(e.RenameContext == NewFolderContext.FolderBrowser)
                NewFolderCreatedAction.Postpone(e.FolderInfo);
        }
        /// <summary>
        /// A change under any node other than the focused one leaves a postponed new-folder request
        /// pending.
        /// </summary>
        internal void NotifyNodesCollectionChanged(DialogFoldersViewerNode node, NotifyCollectionChangedAction action) {
            if(Equals(node, View.FocusedNode))
                NewFolderCreatedAction.DoIfPostponed();
        }
        /// <summary>
        /// Takes the focused node as the new folder's parent; if its children were never loaded, it
        /// loads them before looking for the folder so the search has something to match.
        /// </summary>
        void OnNewFolderCreated(NewFolderInfo folderInfo) {
            DialogFoldersViewerNode folderNode = (DialogFoldersViewerNode)View.FocusedNode;
            if(!folderNode.SubFoldersInitialized) {
                InitializeSubNodesAsync(folderNode, () => {
                    InitializeNode(folderNode);
                    RenameNewFolder(folderInfo);
                });
            }
            else {
                RenameNewFolder(folderInfo);
            }
            folderNode.UpdateExpandButtonVisibility();
        }
        /// <summary>
        /// Matches the new folder by FullText among the focused node's children; if none matches,
        /// no rename starts. Focus and navigation move to the folder first, and UpdateLayout forces
        /// a layout pass before the editor opens on that row.
        /// </summary>
        void RenameNewFolder(NewFolderInfo folderInfo) {
            DialogFoldersViewerNode newFolder = GetNewFolderFromSource(folderInfo);
            if(newFolder == null) return;
            Focus();
            View.FocusedNode = newFolder;
            ShellModel.Do(x => { x.NavigationController.CurrentFolder = newFolder.Folder; });
            UpdateLayout();
            ProcessRename();
        }
        private DialogFoldersViewerNode GetNewFolderFromSource(NewFolderInfo folderInfo) {
            return View.FocusedNode.Nodes.Cast<DialogFoldersViewerNode>().FirstOrDefault(node => Equals(node.Folder.FullText, folderInfo.Name));
        }
        public void DisposeShellFolders() {
            View.Nodes.ForEach(x => { DisposeNodeFolders(x); });
        }
        /// <summary>
        /// Children are disposed before their parent, depth first; nodes that are not
        /// DialogFoldersViewerNode are walked but not disposed.
        /// </summary>
        void DisposeNodeFolders(DevExpress.Garsator.Grid.TreeListNode node) {
            node.Nodes.ForEach(DisposeNodeFolders);
            (node as DialogFoldersViewerNode).Do(x => x.Dispose());
        }
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e) {
            base.OnMouseLeftButtonUp(e);
            // The local mouse position is converted to screen coordinates because the hit-test
            // helpers take screen points, the same form used for drag-drop targets.
            var folder = GetShellObjectFromScreenPoint(PointToScreen(e.GetPosition(this)));
            if(folder == null) return;
            ShellModel.Do(x => { x.NavigationController.CurrentFolder = folder; });
        }
        private void InitializeDragDrop() {
            AllowDrop = true;
            dragDropHelper = new ShellDragDropHelper(this, CreateTargetInfo);
        }
        private void DisposeDragDrop() {
            dragDropHelper.Do(x => x.Dispose());
        }
        /// <summary>
        /// Packages the dialog window handle, the folder under the point (null over empty space)
        /// and the native mouse position for the drag-drop helper.
        /// </summary>
        private ShellDragDropTargetInfo CreateTargetInfo(Point p) {
            return new ShellDragDropTargetInfo(DialogController.DialogWindowHandle, GetShellObjectFromScreenPoint(p), KeyboardAndMouseHelper.GetNativeMousePosition());
        }
        /// <summary>
        /// Converts back to control coordinates for the hit test; returns null when the row handle
        /// does not map to a folder node.
        /// </summary>
        private DialogFoldersViewerNode GetNodeFromScreenPoint(Point point) {
            DevExpress.Garsator.Grid.TreeList.TreeListViewHitInfo hitInfo = View.CalcHitInfo(PointFromScreen(point));
            var node = View.GetNodeByRowHandle(hitInfo.RowHandle) as DialogFoldersViewerNode;
            return node;
        }
        private IShellObjectFolder GetShellObjectFromScreenPoint(Point point) {
            return GetNodeFromScreenPoint(point).With(x => x.Folder);
        }
        private void InitializeContextMenu() {
            contextMenuProvider = new ContextMenuProvider(DialogController.DialogWindowHandle, this);
        }
        protected override void OnMouseRightButtonUp(System.Windows.Input.MouseButtonEventArgs e) {
            base.OnMouseRightButtonUp(e);
            var folder = GetShellObjectFromScreenPoint(PointToScreen(e.GetPosition(this)));
            if(folder == null) return;
            // Shows the shell context menu for the clicked folder alone; the provider routes
            // commands back through ICommandsProvider.
            ContextMenuManager.Default.ShowContextMenu(new IShellObject[] { folder }, null, folder.FullPath, contextMenuProvider);
        }

        /// <summary>
        /// Returns true only for the two commands handled here; any other command yields false.
        /// </summary>
        bool ICommandsProvider.ProcessCommand(ContextMenuCommandEventArgs args) {
            if(ContextMenuCommandNames.IsCommandsEquals(args.CommandName, ContextMenuCommandNames.RenameCommand)) {
                ProcessRename();
                return true;
            }
            if(ContextMenuCommandNames.IsCommandsEquals(args.CommandName, ContextMenuCommandNames.ExpandCollapseCommandName)) {
                View.FocusedNode.Do(x => x.IsExpanded = !x.IsExpanded);
                return true;
            }
            return false;
        }
        IEnumerable<QueryMenuItemInfo> ICommandsProvider.QueryCustomItems(object context) {
            IShellObjectFolder folder = (View.FocusedNode as DialogFoldersViewerNode).With(x => x.Folder);
            if(folder != null)
                return new [] { new QueryMenuItemInfo(GetContextMenuCustomText(), 0, true, folder.HasSubFolders, ContextMenuCommandNames.ExpandCollapseCommandName) };
            return null;
        }
        private string GetContextMenuCustomText() {
            DialogsStringId captionId = View.FocusedNode.IsExpanded ? DialogsStringId.CMD_CollapseDir : DialogsStringId.CMD_ExpandDir;
            return DialogsLocalizer.GetString(captionId);
        }
        /// <summary>
        /// Null here means no menu items are removed.
        /// </summary>
        IEnumerable<RemovedMenuItemInfo> ICommandsProvider.QueryRemovedIndexes(IEnumerable<RemovedMenuItemInfo> menuItems, object context) {
            return null;
        }
        private void DisposeContextMenu() {
            contextMenuProvider.Do(x => ((IDisposable)x).Dispose());
        }
        protected override void OnMouseDoubleClick(System.Windows.Input.MouseButtonEventArgs e) {
            base.OnMouseDoubleClick(e);
            GetNodeFromScreenPoint(PointToScreen(e.GetPosition(this))).Do(x => x.IsExpanded = !x.IsExpanded);
        }
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e) {
            base.OnKeyDown(e);
            if(e.Key == System.Windows.Input.Key.F2) {
                ProcessRename();
            }
            // Enter toggles the focused node and is marked handled so the grid does not also
            // process it.
            if(e.Key == System.Windows.Input.Key.Enter) {
                View.FocusedNode.Do(x => x.IsExpanded = !x.IsExpanded);
                e.Handled = true;
            }
        }
        protected override void OnLoaded(object sender, RoutedEventArgs e) {
            base.OnLoaded(sender, e);
            View.BestFitColumns();
            DialogFoldersViewerView.MakeFocusedNodeVisible();
        }
        /// <summary>
        /// Closing the dialog closes any open inline editor, which through OnEditorHidden also
        /// turns editing off.
        /// </summary>
        void OnDialogClosing(object sender, DialogClosingEventArgs e) {
            CancelRename();
        }
        /// <summary>
        /// Subscribed on each new view; the editor-hidden handler is what returns the view to
        /// read-only row navigation after a rename.
        /// </summary>
        void InitializeRename() {
            View.HiddenEditor += OnEditorHidden;
            View.CellValueChanged += OnCellValueChanged;
        }
        /// <summary>
        /// Does nothing unless a folder node is focused and its folder allows renaming. Editing is
        /// enabled just for this edit and turned off again when the editor hides.
        /// </summary>
        void ProcessRename() {
            DialogFoldersViewerNode node = View.FocusedNode as DialogFoldersViewerNode;
            if(node == null || !node.Folder.CanRename) return;
            EnableRename();
            Rename();
        }
        void EnableRename() {
            View.AllowEditing = true;
            View.ShowFocusedRectangle = true;
            UpdateNavigationStyle(DevExpress.Garsator.Grid.GridViewNavigationStyle.Cell);
            DialogFoldersViewerView.MakeFocusedNodeVisible();
        }
        void Rename() {
            View.ShowEditor(true);
        }
        void CancelRename() {
            View.CloseEditor();
        }
        void DisableRename() {
            View.AllowEditing = false;
            View.ShowFocusedRectangle = false;
            UpdateNavigationStyle(DevExpress.Garsator.Grid.GridViewNavigationStyle.Row);
        }
        /// <summary>
        /// The focused node is captured and reassigned so focus stays on the same folder across the
        /// navigation style change.
        /// </summary>
        private void UpdateNavigationStyle(DevExpress.Garsator.Grid.GridViewNavigationStyle style) {
            DevExpress.Garsator.Grid.TreeListNode node = View.FocusedNode;
            View.NavigationStyle = style;
            View.FocusedNode = node;
        }
        void OnEditorHidden(object sender, DevExpress.Garsator.Grid.TreeList.TreeListEditorEventArgs e) {
            DisableRename();
        }
        /// <summary>
        /// Reads the new name from the active editor; when it equals the current display text, or
        /// the node is not a folder node, no file operation is issued.
        /// </summary>
        void OnCellValueChanged(object sender, DevExpress.Garsator.Grid.TreeList.TreeListCellValueChangedEventArgs e) {
            DialogFoldersViewerNode node = e.Node as DialogFoldersViewerNode;
            string newName = View.ActiveEditor.EditValue as string;
            if(node == null || Equals(node.Folder.DisplayText, newName)) return;
            DevExpress.Dialogs.Core.Base.Helpers.FileOperationHelper.Instance.RenameItem(node.Folder, newName);
        }
        /// <summary>
        /// Releases the drag-drop and context-menu helpers, then clears the controller, whose
        /// change callback unsubscribes the controller events.
        /// </summary>
        public void Dispose() {
            DisposeDragDrop();
            DisposeContextMenu();
            DialogController = null;
        }
    }
}
