// Stand-in for the control suite's editor localizer (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Editors {
    public static class EditorLocalizer {
        public static string GetString(EditorStringId id) { return default; }
    }
}
