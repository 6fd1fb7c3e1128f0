// Stand-in for the diagram core's data binding controller (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DataBindingController : DataBindingControllerBase {
        public DataBindingController(IDataBindingBehavior behavior) { }
        public void OnConnectorsSourceChanged() { }
    }
}
