// Stand-in for the control suite's border element (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
    public class DXBorder : System.Windows.Controls.Border {
    }
}
