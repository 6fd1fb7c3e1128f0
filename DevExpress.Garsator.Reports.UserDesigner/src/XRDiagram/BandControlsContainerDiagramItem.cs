/*
 * Represents the inner container that holds a band's controls on the design surface. It has no
 * smart tag, no header, border or ruler adorners, no collapsing and no clipping. Its components
 * are the BandControlsContainer's OwnerControls. Changes to that list are reported to the owning
 * band item's report explorer entries, and its own explorer collection stays empty. The nested
 * controller finds the real band through the container's Owner. While the item has a parent, the
 * controller binds its BandHeightF two-way to the parent band's layout properties, so both heights
 * stay equal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.ReportExplorer;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using Native = DevExpress.Garsator.Reports.UserDesigner.Native;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class BandControlsContainerDiagramItem : SubBandDiagramItem {
        /// <summary>
        /// Null when the controller's parent is missing or is not a BandDiagramItem.
        /// OnComponentsCollectionChanged, SetParent and GetRealBandKind use it directly, so they
        /// assume the container sits under a band item.
        /// </summary>
        internal BandDiagramItem OwnerBandItem {
            get { return Controller.ParentItem as BandDiagramItem; }
        }
        /// <summary>
        /// Overrides the default of CanSelect to false for this type, so the container itself is
        /// not selectable by default.
        /// </summary>
        static BandControlsContainerDiagramItem() {
            DependencyPropertyRegistrator<BandControlsContainerDiagramItem>.New()
                .OverrideMetadata(CanSelectProperty, false);
        }
        protected internal override bool ShouldCreateSmartTag { get { return false; } }
        protected override void OnAttachItem() {
        }
        protected override ObservableCollection<IReportExplorerItem> InitializeReportExplorerItems() {
            return new ObservableCollection<IReportExplorerItem>();
        }
        protected override void InitializeCore() {
            base.InitializeCore();
        }
        internal override bool CanCollapse { get { return false; } }
        /// <summary>
        /// Base is not called. The change goes to the owning band so its report explorer entries
        /// are rebuilt, because this item's own explorer collection is always empty.
        /// </summary>
        protected override void OnComponentsCollectionChanged(NotifyCollectionChangedEventArgs e) {
            OwnerBandItem.UpdateReportExplorerItems(e);
        }
        protected override XRDiagramItemControllerBase CreateXRItemController() {
            return new BandControlsContainerController(this);
        }
        public new BandControlsContainer XRObject { get { return (BandControlsContainer)base.XRObject; } }
        protected override IList<XRControl> GetComponentCollection() {
            return ListAdapter<XRControl>.FromObjectList(XRObject.OwnerControls);
        }
        /// <summary>
        /// Finds the component whose XRObject is the sender by reference. If the sender is not one
        /// of this container's components, nothing is moved.
        /// </summary>
        protected override void OnChildLocationChanged(object sender, ChangeEventArgs e) {
            var item = this.Components.FirstOrDefault(x => ReferenceEquals(x.XRObject, sender));
            if (item != null)
                MoveReportExplorerItem(item);
        }
        internal override bool ClipToBoundsInternal() {
            return false;
        }
        protected new class BandControlsContainerController : SubBandController {
            protected new BandControlsContainerDiagramItem Item { get { return (BandControlsContainerDiagramItem)base.Item; } }
            public BandControlsContainerController(SubBandDiagramItem item) : base(item) { }
            protected override bool NeedToCreateHeaderAdorner() {
                return false;
            }
            protected internal override bool NeedToCreateBandBorderAdorner() {
                return false;
            }
            /// <summary>
            /// Returns null while no XRObject is attached.
            /// </summary>
            protected override Band GetActualBand() {
                return Item.XRObject != null ? Item.XRObject.Owner : null;
            }
            protected override bool NeedToCreateRulerAdorner() {
                return false;
            }
            /// <summary>
            /// Base reparenting runs first, then the height is bound or unbound depending on
            /// whether there is a new owner.
            /// </summary>
            internal override void SetParent(IDiagramItem owner, IDiagramControl diagram, int newIndex, Action after) {
                base.SetParent(owner, diagram, newIndex, after);
                if(owner != null) {
                    BindingOperations.SetBinding(Item.LayoutProperties, BandLayoutProperties.BandHeightFProperty, new Binding("BandHeightF") {
                        Source = Item.OwnerBandItem.LayoutProperties,
                        Mode = BindingMode.TwoWay
                    });
                } else {
                    // Captures the bound height before clearing. After ClearBinding the property
                    // falls back to its local or default value, and reassigning keeps the height
                    // the item had while bound.
                    var height = Item.LayoutProperties.BandHeightF;
                    BindingOperations.ClearBinding(Item.LayoutProperties, BandLayoutProperties.BandHeightFProperty);
                    Item.LayoutProperties.BandHeightF = height;    
                }
            }
        }
    }
}
