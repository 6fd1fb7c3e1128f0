// Stand-in for the printing library's export format (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.XtraPrinting {
    public enum ExportFormat {
        Pdf
    }
}
