// Stand-in for the report designer's diagram item controller base (absent framework).
using System;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XRDiagramItemControllerBase : DiagramItemController {
        protected XRDiagramItemControllerBase(XRObjectDiagramItem item) : base(item) { }
        public XRObjectDiagramItem Item { get; }
        internal virtual void SetParent(IDiagramItem owner, IDiagramControl diagram, int newIndex, Action after) { }
    }
}
