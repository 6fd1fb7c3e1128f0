// Stand-in for the control suite's tab control (absent framework).
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core {
    public class DXTabControl : Selector {
    }
}
