// Stand-in for the diagram core's org chart controller custom binding properties attribute (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DiagramOrgChartControllerCustomBindingPropertiesAttribute : Attribute {
    }
}
