// Stand-in for the diagram core's data binding behavior contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IDataBindingBehavior : IDataBindingBehaviorBase {
        CancelEventResult RaiseDiagramConnectorAdding(IDiagramConnector connector, object from, object to, ref object dataItem);
        void RaiseDiagramConnectorAdded(IDiagramConnector connector, ref object dataItem);
    }
}
