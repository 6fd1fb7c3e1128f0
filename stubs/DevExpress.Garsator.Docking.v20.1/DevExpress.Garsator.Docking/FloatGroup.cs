// Stand-in for the docking library's floating group (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public class FloatGroup : LayoutGroup {
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
    }
}
