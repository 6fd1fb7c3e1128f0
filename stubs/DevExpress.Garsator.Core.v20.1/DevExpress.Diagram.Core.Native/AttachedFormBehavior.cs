// Stand-in for the diagram core's attached form behavior (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public class AttachedFormBehavior<TOwner, TForm, TClosingEventHandler> {
        public AttachedFormBehavior(FormTraits<TOwner, TForm, TClosingEventHandler> traits) { }
    }
}
