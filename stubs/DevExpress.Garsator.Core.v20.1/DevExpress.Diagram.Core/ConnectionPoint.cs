// Stand-in for the diagram core's connection point (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public class ConnectionPoint {
        public Point Point { get; }
        public int Index { get; }
        public ConnectionElementState State { get; }
    }
}
