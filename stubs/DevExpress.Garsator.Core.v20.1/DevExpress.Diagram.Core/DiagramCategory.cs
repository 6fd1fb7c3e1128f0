// Stand-in for the diagram core's property categories (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Diagram.Core {
    public enum DiagramCategory {
        Layout,
        Angle,
        Interaction,
        Appearance,
        CanHideSubordinates,
        Behavior,
        Content,
        Data
    }
}
