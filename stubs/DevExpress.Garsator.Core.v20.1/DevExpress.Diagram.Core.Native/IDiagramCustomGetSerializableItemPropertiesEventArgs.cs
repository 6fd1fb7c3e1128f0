// Stand-in for the diagram core's custom serializable item properties event arguments contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomGetSerializableItemPropertiesEventArgs {
        Type ItemType { get; }
        PropertyDescriptorCollection Properties { get; }
        SerializationKind SerializationKind { get; }
    }
}
