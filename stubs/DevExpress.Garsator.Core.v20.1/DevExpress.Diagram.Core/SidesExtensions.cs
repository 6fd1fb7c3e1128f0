// Stand-in for the diagram core's side flag extensions (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public static class SidesExtensions {
        public static Sides Aggregate(this IEnumerable<Sides> sides) { return default; }
    }
}
