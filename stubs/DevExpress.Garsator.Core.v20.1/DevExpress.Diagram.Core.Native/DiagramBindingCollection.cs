// Stand-in for the diagram core's item binding collection (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Serializing.Helpers;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Diagram.Core.Native {
    public class DiagramBindingCollection {
    }
}
