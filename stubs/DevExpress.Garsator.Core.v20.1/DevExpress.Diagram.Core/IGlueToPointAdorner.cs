// Stand-in for the diagram core's glue-to-point adorner contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public interface IGlueToPointAdorner {
        void Update(ConnectionElementState state);
    }
}
