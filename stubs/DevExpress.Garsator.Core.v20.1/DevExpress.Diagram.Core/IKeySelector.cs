// Stand-in for the diagram core's key selector contract (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IKeySelector {
        object GetKey(object obj);
    }
}
