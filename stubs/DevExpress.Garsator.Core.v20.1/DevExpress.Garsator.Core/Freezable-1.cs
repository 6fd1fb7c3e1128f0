// Stand-in for the control suite's self-typed freezable base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
    public abstract class Freezable<T> : Freezable where T : Freezable<T> {
        protected override Freezable CreateInstanceCore() { return default; }
    }
}
