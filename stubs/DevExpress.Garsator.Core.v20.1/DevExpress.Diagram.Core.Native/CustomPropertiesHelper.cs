// Stand-in for the diagram core's custom properties helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    /// <summary>
    /// Both return null here instead of the proxy property descriptors the library builds.
    /// </summary>
    public static class CustomPropertiesHelper {
        public static System.ComponentModel.PropertyDescriptor CreateProxyProperty(System.ComponentModel.PropertyDescriptor property, Func<IDiagramItem, object> getObject, IEnumerable<Attribute> additionalAttributes) { return default; }
        public static System.ComponentModel.PropertyDescriptor CreateProxyProperty<TProperty>(string name, Func<IDiagramItem, TProperty> getter, Action<IDiagramItem, TProperty> setter, IEnumerable<Attribute> attributes, object owner) { return default; }
    }
}
