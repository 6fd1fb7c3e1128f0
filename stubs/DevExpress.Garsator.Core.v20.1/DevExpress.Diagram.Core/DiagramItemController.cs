// Stand-in for the diagram core's item controller (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Serializing.Helpers;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Diagram.Core {
    /// <summary>
    /// CoerceAngle and CoerceWeight return 0 for any input here, and the other members are empty or
    /// return default values; DevExpress computes these from the item.
    /// </summary>
    public class DiagramItemController {
        public DiagramItemController(IDiagramItem item) { }
        public DiagramBindingsController Bindings { get; }
        public bool ActualIsVisible { get; }
        public static IList<T> GetEmptyItems<T>() { return default; }
        public static object CreateCollectionItem(string propertyName, XtraItemEventArgs e) { return default; }
        public static void SetIndexCollectionItem(string propertyName, XtraSetItemIndexEventArgs e) { }
        public IInputElement CreateInputElement(ItemInputElementKind kind) { return default; }
        public IEnumerable<IDiagramConnector> GetAttachedConnectors(UseConnectionsMode mode) { return default; }
        public IEnumerable<PropertyDescriptor> GetFilteredEditableProperties() { return default; }
        public DiagramItemStyleId GetDefaultStyleId() { return default; }
        public ISelectionLayer CoerceSelectionLayer(ISelectionLayer layer) { return default; }
        public double CoerceWeight(double value) { return default; }
        public double CoerceAngle(double value) { return default; }
        public void OnPaddingChanged() { }
        public void OnBoundsChanged() { }
        public void OnConnectionPointsChanged() { }
        public void OnCanHideSubordinatesChanged() { }
        public void OnAreSubordinatesVisibleChanged() { }
        public void UpdateCollapseButtonAdorner() { }
        public void UpdateCollapseButtonAdornerAppearance() { }
        public double GetInplaceEditAdornerMinHeight() { return default; }
        public FrameworkElement ParentItem { get; set; }
    }
}
