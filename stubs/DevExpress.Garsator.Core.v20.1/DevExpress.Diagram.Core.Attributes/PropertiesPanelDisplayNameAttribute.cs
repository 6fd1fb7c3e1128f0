// Stand-in for the diagram core's properties panel display name attribute (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Attributes {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PropertiesPanelDisplayNameAttribute : Attribute {
        public PropertiesPanelDisplayNameAttribute(DevExpress.Diagram.Core.Localization.DiagramControlStringId id) { }
    }
}
