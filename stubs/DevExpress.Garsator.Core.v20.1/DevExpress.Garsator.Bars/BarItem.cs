// Stand-in for the control suite's bar item (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class BarItem : FrameworkContentElement {
        public static readonly DependencyProperty GlyphProperty;
        public static readonly DependencyProperty ContentProperty;
        public static readonly DependencyProperty HintProperty;
        public static readonly DependencyProperty KeyGestureProperty;
        public bool IsVisible { get; set; }
        public object CommandParameter { get; set; }
    }
}
