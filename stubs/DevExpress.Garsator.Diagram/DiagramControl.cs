// Stand-in for the diagram control (absent from the part's sources); its events carry the part's own event-args types, so it builds with the part.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramControl : Control, IDiagramControl {
        /// <summary>
        /// These dependency property fields are never registered and stay null here, unlike the
        /// library, which registers each of them.
        /// </summary>
        public static readonly DependencyProperty SelectedStencilsProperty;
        public static readonly DependencyProperty StencilsProperty;
        public static readonly DependencyProperty ShowQuickShapesProperty;
        public static readonly DependencyProperty ThemeProperty;
        /// <summary>
        /// These routed event fields also stay null, while the library registers each routed event.
        /// </summary>
        public static readonly RoutedEvent QueryItemsModifySelectionModeEvent;
        public static readonly RoutedEvent SelectionChangedEvent;
        public static readonly RoutedEvent ExceptionMessageEvent;
        public static readonly RoutedEvent ShowingOpenDialogEvent;
        public static readonly RoutedEvent ShowingOpenImageDialogEvent;
        public static readonly RoutedEvent ShowingSaveDialogEvent;
        internal System.Windows.Controls.ScrollContentPresenter layersHost;
        public static PlatformCache PlatformCache { get; }
        /// <summary>
        /// Always null here, whereas the library's control creates its controller.
        /// </summary>
        public DiagramController Controller { get; }
        public DiagramCommands Commands { get; }
        public DiagramTheme Theme { get; set; }
        public double ZoomFactor { get; set; }
        public double MinDragDistance { get; set; }
        public bool AllowZoom { get; set; }
        public FrameworkElement RootItem { get; }
        public string Title { get; set; }
        public Size PageSize { get; set; }
        public Thickness PageMargin { get; set; }
        public DataTemplate BackgroundTemplate { get; set; }
        public DataTemplate DiagramPageBackgroundTemplate { get; set; }
        public DataTemplateSelector DiagramPageBackgroundTemplateSelector { get; set; }
        public DataTemplate PrintPageBackgroundTemplate { get; set; }
        public DataTemplateSelector PrintPageBackgroundTemplateSelector { get; set; }
        /// <summary>
        /// None of these events is ever raised by this stub, unlike the library's control.
        /// </summary>
        public event EventHandler<DiagramCanvasBoundsChangedEventArgs> CanvasBoundsChanged;
        public event EventHandler<DiagramCustomLoadImageEventArgs> CustomLoadImage;
        public event EventHandler<DiagramDocumentLoadedEventArgs> DocumentLoaded;
        public event EventHandler<DiagramShowingEditorEventArgs> ShowingEditor;
        public event EventHandler<DiagramItemsChangedEventArgs> ItemsChanged;
        public event EventHandler<DiagramAddingNewItemEventArgs> AddingNewItem;
        public event EventHandler<DiagramBeforeAddItemsEventArgs> BeforeAddItems;
        public event EventHandler<DiagramItemsDeletingInternalEventArgs> ItemsDeletingInternal;
        public event EventHandler<DiagramCustomItemAdornersEventArgs> CustomItemAdorners;
        public event EventHandler<DiagramCustomMouseMoveFeedbackEventArgs> CustomMouseMoveFeedback;
        public event EventHandler<DiagramContainerShowHeaderChangedEventArgs> ContainerShowHeaderChanged;
        public event EventHandler<DiagramHasChangesChangedInternalEventArgs> HasChangesChangedInternal;
        public event EventHandler<DiagramCustomGetCollapseButtonStateEventArgs> CustomGetCollapseButtonState;
        public event EventHandler<DiagramSubordinatesHidingEventArgs> SubordinatesHiding;
        public event EventHandler<DiagramSubordinatesHiddenInternalEventArgs> SubordinatesHiddenInternal;
        public event EventHandler<DiagramSubordinatesShowingInternalEventArgs> SubordinatesShowingInternal;
        public event EventHandler<DiagramSubordinatesShownInternalEventArgs> SubordinatesShownInternal;
        public event EventHandler<DiagramQueryConnectionPointsInternalEventArgs> QueryConnectionPointsInternal;
        public event EventHandler<DiagramConnectionChangingInternalEventArgs> ConnectionChangingInternal;
        public event EventHandler<DiagramConnectionChangedInternalEventArgs> ConnectionChangedInternal;
        public event EventHandler<DiagramBeforeCloneItemsEventArgs> BeforeCloneItems;
        public event EventHandler<DiagramCloneItemEventArgs> CloneItem;
        public event EventHandler<DiagramAfterCloneItemsEventArgs> AfterCloneItems;
        public event EventHandler<DiagramConnectorRelationsRestoredEventArgs> ConnectorRelationsRestored;
        public event EventHandler<DiagramCustomGetSerializableItemPropertiesEventArgs> CustomGetSerializableItemProperties;
        public event EventHandler<DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> CustomGetEditableItemPropertiesCacheKey;
        public event EventHandler<DiagramCustomGetEditableItemPropertiesEventArgs> CustomGetEditableItemProperties;
        internal void AddAdvancedItem(FrameworkElement item) { }
        internal void RemoveAdvancedItem(FrameworkElement item) { }
        internal void AttachToWindow() { }
        internal void DetachFromWindow() { }
        internal Rect GetActualPanZoomBounds() { return default; }
        public static void SetDiagram(DependencyObject element, DiagramControl value) { }
        public static void SetDrawingContext(DependencyObject element, DiagramDrawingContext value) { }
        protected virtual void OnCustomItemDrag(DiagramCustomItemDragEventArgs e) { }
        protected virtual void OnCustomItemDragResult(DiagramCustomItemDragResultEventArgs e) { }
        protected virtual void OnCustomItemGiveFeedback(DiagramCustomItemGiveFeedbackEventArgs e) { }
        protected virtual void OnShowingEditor(DiagramShowingEditorEventArgs e) { }
        protected virtual System.Collections.Generic.IEnumerable<DevExpress.Garsator.Bars.IBarManagerControllerAction> CreateContextMenu() { return default; }
        protected virtual System.Collections.Generic.IEnumerable<DevExpress.Garsator.Bars.IBarManagerControllerAction> CreateContextToolBar() { return default; }
        /// <summary>
        /// Returns null here; the library creates the control's diagram controller.
        /// </summary>
        protected virtual DiagramController CreateController() { return default; }
        public void ScrollToPoint(object arg0, object arg1, object arg2) { }
        /// <summary>
        /// Does nothing in this stub, while the library opens the in-place editor.
        /// </summary>
        public void ShowEditor() { }
        /// <summary>
        /// SelectedItems and Items are null in this stub, unlike the library, which supplies item
        /// collections.
        /// </summary>
        public System.Collections.Generic.IList<DiagramItem> SelectedItems { get; }
        public FrameworkElement PrimarySelection { get; }
        public System.Collections.Generic.IList<DiagramItem> Items { get; }
        public event EventHandler<DiagramSelectionChangedEventArgs> SelectionChanged;
        public void ClearSelection() { }
        public void UnselectItem(DiagramItem item) { }
        protected void RegisterRoutingStrategy(ConnectorType connectorType, DevExpress.Diagram.Core.Routing.DiagramRoutingStrategy strategy) { }
    }
}
