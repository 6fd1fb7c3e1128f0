// Stand-in for the diagram core's item style holder (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    public class DiagramItemStyles {
        public IEnumerable CustomStyles { get; }
        public void UpdateThemeStyleId() { }
        public void OnCustomStyleIdChanged(object oldValue) { }
    }
}
