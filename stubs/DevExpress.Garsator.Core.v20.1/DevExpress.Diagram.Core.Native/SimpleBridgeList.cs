// Stand-in for the diagram core's bridging list (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public class SimpleBridgeList<TResult, TSource> : System.Collections.ObjectModel.Collection<TResult> {
        /// <summary>
        /// The stub ignores all three arguments, so the list starts empty and edits never reach the
        /// source list or pass through the converters; the library's list presents the source
        /// through convert and convertBack.
        /// </summary>
        public SimpleBridgeList(IList<TSource> source, Func<TSource, TResult> convert, Func<TResult, TSource> convertBack) { }
    }
}
