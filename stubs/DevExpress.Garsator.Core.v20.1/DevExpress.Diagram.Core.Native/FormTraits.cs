// Stand-in for the diagram core's form traits (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public class FormTraits<TOwner, TForm, TClosingEventHandler> {
    }
}
