// Stand-in for the control suite's string id converter (absent framework).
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
    public abstract class StringIdConverter<T> : TypeConverter where T : struct {
        protected abstract DevExpress.Utils.Localization.XtraLocalizer<T> Localizer { get; }
    }
}
