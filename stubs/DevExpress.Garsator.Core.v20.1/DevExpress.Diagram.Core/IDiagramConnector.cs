// Stand-in for the diagram core's connector contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public interface IDiagramConnector : IDiagramItem {
    }
}
