// Stand-in for the diagram control (absent from the part's sources) (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramControl : Control, IDiagramControl {
        public static readonly DependencyProperty SelectedStencilsProperty;
        public static readonly DependencyProperty StencilsProperty;
        public static readonly DependencyProperty ShowQuickShapesProperty;
        public static readonly DependencyProperty ThemeProperty;
        public static readonly RoutedEvent QueryItemsModifySelectionModeEvent;
        public static readonly RoutedEvent SelectionChangedEvent;
        public static readonly RoutedEvent ExceptionMessageEvent;
        public static readonly RoutedEvent ShowingOpenDialogEvent;
        public static readonly RoutedEvent ShowingOpenImageDialogEvent;
        public static readonly RoutedEvent ShowingSaveDialogEvent;
        internal System.Windows.Controls.ScrollContentPresenter layersHost;
        public static PlatformCache PlatformCache { get; }
        public DiagramController Controller { get; }
        public DiagramCommands Commands { get; }
        public DiagramTheme Theme { get; set; }
        public double ZoomFactor { get; set; }
        public double MinDragDistance { get; set; }
        public bool AllowZoom { get; set; }
        public FrameworkElement RootItem { get; }
        public event EventHandler<DiagramCanvasBoundsChangedEventArgs> CanvasBoundsChanged;
        internal void AddAdvancedItem(IDiagramItem item) { }
        internal void RemoveAdvancedItem(IDiagramItem item) { }
        internal void AttachToWindow() { }
        internal void DetachFromWindow() { }
        internal Rect GetActualPanZoomBounds() { return default; }
        protected virtual void OnCustomItemDrag(DiagramCustomItemDragEventArgs e) { }
        protected virtual void OnCustomItemDragResult(DiagramCustomItemDragResultEventArgs e) { }
        protected virtual void OnCustomItemGiveFeedback(DiagramCustomItemGiveFeedbackEventArgs e) { }
        protected virtual void OnShowingEditor(DiagramShowingEditorEventArgs e) { }
        protected virtual System.Collections.Generic.IEnumerable<DevExpress.Garsator.Bars.IBarManagerControllerAction> CreateContextMenu() { return default; }
        protected virtual System.Collections.Generic.IEnumerable<DevExpress.Garsator.Bars.IBarManagerControllerAction> CreateContextToolBar() { return default; }
        protected virtual DiagramController CreateController() { return default; }
        public void ScrollToPoint(object arg0, object arg1, object arg2) { }
        public void ShowEditor() { }
        public System.Collections.Generic.IList<FrameworkElement> SelectedItems { get; }
        public FrameworkElement PrimarySelection { get; }
    }
}
