// Stand-in for the gantt view's public API marker attribute (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ApiAttribute : Attribute {
    }
}
