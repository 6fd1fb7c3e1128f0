// Stand-in for the docking library's layout panel (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public class LayoutPanel : BaseLayoutItem {
        /// <summary>
        /// AutoHiddenProperty is never registered in this stub, so it stays null, unlike the
        /// docking library, where it is a registered dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHiddenProperty;
        public bool AutoHidden { get; set; }
        public bool ShowBorder { get; set; }
        public bool IsFloating { get; }
        public object Caption { get; set; }
    }
}
