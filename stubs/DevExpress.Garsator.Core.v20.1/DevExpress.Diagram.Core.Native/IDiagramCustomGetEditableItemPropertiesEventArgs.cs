// Stand-in for the diagram core's custom editable item properties event arguments contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomGetEditableItemPropertiesEventArgs {
        IDiagramItem Item { get; }
        PropertyDescriptorCollection Properties { get; }
    }
}
