// Stand-in for the control suite's tab item (absent framework).
using System.Windows.Controls;
using System;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core {
    public class DXTabItem : TabItem {
    }
}
