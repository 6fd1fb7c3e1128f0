// Stand-in for the control suite's editor validation event arguments (absent framework).
using System.Windows;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Editors {
    public class ValidationEventArgs : System.Windows.RoutedEventArgs {
        public object Value { get; set; }
        public bool IsValid { get; set; }
        public ErrorType ErrorType { get; set; }
        public object ErrorContent { get; set; }
        /// <summary>
        /// Empty here; the library also clears IsValid and stores ErrorContent.
        /// </summary>
        public void SetError(string errorContent) {
        }
    }
}
