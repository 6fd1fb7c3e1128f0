// Stand-in for the control suite's cancellable routed event arguments (absent framework).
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
    public class CancelRoutedEventArgs : RoutedEventArgs {
        /// <summary>
        /// Both arguments are ignored here, so RoutedEvent stays null and RaiseEvent with these
        /// arguments throws.
        /// </summary>
        public CancelRoutedEventArgs(RoutedEvent routedEvent, object source) { }
        public CancelRoutedEventArgs(RoutedEvent routedEvent) { }
        public bool Cancel { get; set; }
    }
}
