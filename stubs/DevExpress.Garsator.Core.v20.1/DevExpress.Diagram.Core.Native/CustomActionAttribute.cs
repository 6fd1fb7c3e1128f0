// Stand-in for the diagram core's custom action attribute (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class CustomActionAttribute : Attribute {
        public CustomActionAttribute(Type actionType) { }
    }
}
