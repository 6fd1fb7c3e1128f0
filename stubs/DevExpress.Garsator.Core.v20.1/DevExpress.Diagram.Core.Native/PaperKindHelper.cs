// Stand-in for the diagram core's paper kind helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class PaperKindHelper {
        public static string GetPaperKindString(System.Drawing.Printing.PaperKind paperKind) { return default; }
    }
}
