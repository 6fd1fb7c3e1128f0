// Stand-in for the MVVM helpers' self-typed control base (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Native {
    public class Control<T> : Control where T : Control<T> {
    }
}
