// Stand-in for the control suite's formatted text extensions (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Garsator.Core.Native {
    public static class FormattedTextExtensions {
        public static Size GetSizeWithTrailingWhitespace(this FormattedText text) { return default; }
    }
}
