// Stand-in for the control suite's WPF SVG palette (absent framework).
using System;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
namespace DevExpress.Garsator.Core.Native {
    public class WpfSvgPalette {
        public bool OverridesThemeColors { get; set; }
        protected virtual bool ReplaceColorCore<T>(string styleName, string actualState, string color, out T result) { result = default; return default; }
        /// <summary>
        /// Here no brush is ever replaced: result is null and the call reports false.
        /// </summary>
        public virtual bool ReplaceBrush(string styleName, string actualState, string color, out Brush result) { result = default; return default; }
        protected T GetResult<T>(Brush brush) { return default; }
    }
}
