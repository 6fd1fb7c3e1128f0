// Stand-in for the control suite's super tip item (absent framework).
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
namespace DevExpress.Garsator.Core {
    public class SuperTipItem : SuperTipItemBase {
        public object Content { get; set; }
    }
}
