// Stand-in for the diagram core's connection element state (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public enum ConnectionElementState {
        Default
    }
}
