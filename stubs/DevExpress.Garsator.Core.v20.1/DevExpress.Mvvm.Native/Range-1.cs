// Stand-in for the MVVM helpers' numeric range (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Native {
    public struct Range<T> {
        public T Start { get; }
        public T End { get; }
        public Range<T> Inflate(T value) { return default; }
        public T NonZeroDelta() { return default; }
        public T Delta() { return default; }
    }
}
