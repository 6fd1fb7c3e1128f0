// Stand-in for the MVVM helpers' weak property-changed handler (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Native {
    public class PropertyChangedWeakEventHandler<TOwner> where TOwner : class {
        public PropertyChangedWeakEventHandler(TOwner owner, Action<TOwner, object, PropertyChangedEventArgs> onEventAction) { }
        /// <summary>
        /// Null here; the library gives a handler calling onEventAction.
        /// </summary>
        public PropertyChangedEventHandler Handler { get; }
    }
}
