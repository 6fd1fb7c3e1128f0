// Stand-in for the diagram core's data binding behavior base contract (absent framework).
using System;
using DevExpress.Garsator;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IDataBindingBehaviorBase {
        IDiagramControl Diagram { get; }
        IDiagramControl TemplateDiagram { get; }
        IDiagramControl CreateDiagram();
        IDiagramItemStyle GetSimpleItemStyle(object dataItem);
        IDiagramItemStyle CreateDataContextStyle(object dataItem);
        ItemStylePair<IDiagramItem> CreateItem(object dataItem);
        ItemStylePair<IDiagramConnector> CreateConnector(object dataItem, object fromDataItem, object toDataItem);
        Action<IDiagramControl, IEnumerable<IDiagramItem>> GetApplyLayoutMethod();
        bool ReadyToPopulateItems(IDiagramControl diagram);
        void SetCanRefresh(bool canRefresh);
        void RaiseGenerateItem(ref IDiagramItem item, object dataObject, DataBindingControllerBase controller);
        void RaiseUpdateItem(IDiagramItem item, object dataObject);
        void RaiseGenerateConnector(ref IDiagramConnector connector, object dataObject, object from, object to, DataBindingControllerBase controller);
        void RaiseUpdateConnector(IDiagramConnector connector, object dataObject, object from, object to);
        HandledEventResult RaiseCustomLayoutItems(IEnumerable<IDiagramItem> items, IEnumerable<IDiagramConnector> connectors, CustomLayoutOrigin reason, Action defaultLayoutAction);
        void RaiseItemsGenerated(IEnumerable<IDiagramItem> generatedItems, IEnumerable<IDiagramConnector> generatedConnectors, GenerationKind generationKind);
        CancelEventResult RaiseDiagramItemAdding(IDiagramItem item, ref object dataItem);
        void RaiseDiagramItemAdded(IDiagramItem item, ref object dataItem);
    }
}
