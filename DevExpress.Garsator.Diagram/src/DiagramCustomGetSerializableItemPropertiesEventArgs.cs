/*
 * Event arguments that carry an item type rather than an item instance, with its property
 * descriptor collection and a SerializationKind. The public ItemType also satisfies
 * IDiagramCustomGetItemPropertiesEventArgs, because that interface gets no explicit implementation
 * here. The explicit members of the serializable-properties interface only forward to the public
 * properties. As in the editable-properties arguments, both proxy factories forward to
 * CustomPropertiesHelper.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomGetSerializableItemPropertiesEventArgs : EventArgs, IDiagramCustomGetItemPropertiesEventArgs, IDiagramCustomGetSerializableItemPropertiesEventArgs {
        /// <summary>
        /// The constructor accepts whatever it is given, null included, and the private setters
        /// keep the three values fixed after this point.
        /// </summary>
        public DiagramCustomGetSerializableItemPropertiesEventArgs(Type itemType, PropertyDescriptorCollection properties, SerializationKind serializationKind) {
            ItemType = itemType;
            Properties = properties;
            SerializationKind = serializationKind;
        }
        public Type ItemType { get; private set; }
        public PropertyDescriptorCollection Properties { get; private set; }
        public SerializationKind SerializationKind { get; private set; }
        public PropertyDescriptor CreateProxyProperty(PropertyDescriptor property, Func<IDiagramItem, object> getObject, IEnumerable<Attribute> additionalAttributes = null) {
            return CustomPropertiesHelper.CreateProxyProperty(property, getObject, additionalAttributes);
        }
        public PropertyDescriptor CreateProxyProperty<TProperty>(string name, Func<IDiagramItem, TProperty> getter, Action<IDiagramItem, TProperty> setter, IEnumerable<Attribute> attributes = null) {
            // Apart from the explicit parameters, null is passed as the helper's final argument.
            return CustomPropertiesHelper.CreateProxyProperty<TProperty>(name, getter, setter, attributes, null);
        }
        #region IDiagramCustomGetSerializableItemPropertiesEventArgs
        Type IDiagramCustomGetSerializableItemPropertiesEventArgs.ItemType {
            get { return ItemType; }
        }
        PropertyDescriptorCollection IDiagramCustomGetSerializableItemPropertiesEventArgs.Properties {
            get { return Properties; }
        }
        SerializationKind IDiagramCustomGetSerializableItemPropertiesEventArgs.SerializationKind {
            get { return SerializationKind; }
        }
        #endregion
    }
}
