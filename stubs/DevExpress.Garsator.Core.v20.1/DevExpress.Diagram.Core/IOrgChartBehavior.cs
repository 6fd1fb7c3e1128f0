// Stand-in for the diagram core's org chart behavior contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IOrgChartBehavior {
        object CreateConnectorDataContext(object from, object to);
    }
}
