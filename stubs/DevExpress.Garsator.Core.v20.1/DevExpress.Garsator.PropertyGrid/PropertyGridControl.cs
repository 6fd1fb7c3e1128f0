// Stand-in for a type of the control suite's property grid namespace, which the part imports without naming any of its types (absent framework).
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.PropertyGrid {
    public class PropertyGridControl : Control {
    }
}
