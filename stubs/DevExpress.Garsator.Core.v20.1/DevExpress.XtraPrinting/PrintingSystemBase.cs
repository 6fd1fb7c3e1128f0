// Stand-in for the printing library's printing system base (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.XtraPrinting {
    public class PrintingSystemBase {
    }
}
