// Stand-in for the diagram core's page setup tabs (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public enum PageSetupTabs {
        Size
    }
}
