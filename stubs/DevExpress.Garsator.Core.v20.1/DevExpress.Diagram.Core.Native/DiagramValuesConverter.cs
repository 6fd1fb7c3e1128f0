// Stand-in for the diagram core's value converter (absent framework).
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
namespace DevExpress.Diagram.Core.Native {
    public static class DiagramValuesConverter {
        /// <summary>
        /// Both conversions give 0 here for any input, so a value never survives a round trip; the
        /// library scales the value between points and pixels.
        /// </summary>
        public static double PointsToPixels(this double value) { return default; }
        public static double PixelsToPoints(this double value) { return default; }
    }
}
