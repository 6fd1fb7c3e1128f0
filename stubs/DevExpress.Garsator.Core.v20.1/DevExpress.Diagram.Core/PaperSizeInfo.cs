// Stand-in for the diagram core's paper size info (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public class PaperSizeInfo {
    }
}
