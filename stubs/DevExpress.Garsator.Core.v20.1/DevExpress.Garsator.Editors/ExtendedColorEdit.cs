// Stand-in for the control suite's extended color editor (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Editors {
    public class ExtendedColorEdit : System.Windows.Controls.Control {
        /// <summary>
        /// Left null here, whereas the library registers it as a dependency property.
        /// </summary>
        public static readonly DependencyProperty LastAppliedColorProperty;
        public Color? LastAppliedColor { get; set; }
        public string EditColorPaletteName { get; set; }
        public PaletteCollection Palettes { get; set; }
        public object EditValue { get; set; }
    }
}
