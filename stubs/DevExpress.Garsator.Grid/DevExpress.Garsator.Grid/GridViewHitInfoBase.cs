// Stand-in for the grid's hit information base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
    public abstract class GridViewHitInfoBase {
        public static readonly DependencyProperty HitTestAcceptorProperty = DependencyProperty.RegisterAttached("HitTestAcceptor", typeof(object), typeof(GridViewHitInfoBase), new PropertyMetadata(null));
        /// <summary>
        /// Stores nothing; the real setter assigns HitTestAcceptorProperty on the element.
        /// </summary>
        public static void SetHitTestAcceptor(DependencyObject element, object value) { }
    }
}
