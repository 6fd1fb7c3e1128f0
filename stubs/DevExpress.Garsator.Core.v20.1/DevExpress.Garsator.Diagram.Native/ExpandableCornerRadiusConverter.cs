// Stand-in for the diagram's expandable corner radius type converter (absent framework).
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
namespace DevExpress.Garsator.Diagram.Native {
    public class ExpandableCornerRadiusConverter : TypeConverter {
    }
}
