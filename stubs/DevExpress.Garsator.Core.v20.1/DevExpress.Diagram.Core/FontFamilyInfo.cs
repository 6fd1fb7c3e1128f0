// Stand-in for the diagram core's font family description (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class FontFamilyInfo {
        public FontFamilyInfo(string name) { }
        public string Name { get; }
    }
}
