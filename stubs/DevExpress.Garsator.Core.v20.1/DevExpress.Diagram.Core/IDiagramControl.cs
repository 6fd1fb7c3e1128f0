// Stand-in for the diagram core's diagram control contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public interface IDiagramControl {
    }
}
