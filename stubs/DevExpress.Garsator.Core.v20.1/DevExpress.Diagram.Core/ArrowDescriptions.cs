// Stand-in for the diagram core's standard arrows (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public static class ArrowDescriptions {
        public static ArrowDescription Filled90 { get; }
        public static object FilledDot { get; set; }
    }
}
