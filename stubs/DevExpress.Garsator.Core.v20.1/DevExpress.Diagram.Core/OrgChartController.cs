// Stand-in for the diagram core's org chart controller (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class OrgChartController : DataBindingControllerBase {
        public OrgChartController(IOrgChartBehavior behavior) { }
        public void ApplyAutoLayout(CustomLayoutOrigin origin) { }
        public void OnExpandSubordinatesButtonModeChanged() { }
    }
}
