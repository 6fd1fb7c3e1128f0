/*
 * Event arguments that hand a handler one diagram item together with its property descriptor
 * collection. The arguments serve the public event and two core interfaces. Through the core
 * interfaces the item is converted with ToCoreItem on each read, and ItemType comes from the
 * item's runtime type. Both proxy factories pass their arguments straight to
 * CustomPropertiesHelper, so descriptors built here behave like those the helper builds elsewhere.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomGetEditableItemPropertiesEventArgs : EventArgs, IDiagramCustomGetItemPropertiesEventArgs, IDiagramCustomGetEditableItemPropertiesEventArgs {
        public DiagramCustomGetEditableItemPropertiesEventArgs(DiagramItem item, PropertyDescriptorCollection properties) {
            Item = item;
            Properties = properties;
        }
        public DiagramItem Item { get; private set; }
        public PropertyDescriptorCollection Properties { get; private set; }
        public PropertyDescriptor CreateProxyProperty(PropertyDescriptor property, Func<IDiagramItem, object> getObject, IEnumerable<Attribute> additionalAttributes = null) {
            return CustomPropertiesHelper.CreateProxyProperty(property, getObject, additionalAttributes);
        }
        public PropertyDescriptor CreateProxyProperty<TProperty>(string name, Func<IDiagramItem, TProperty> getter, Action<IDiagramItem, TProperty> setter, IEnumerable<Attribute> attributes = null) {
            // The helper takes one more argument than this overload exposes, and it always
            // receives null here.
            return CustomPropertiesHelper.CreateProxyProperty<TProperty>(name, getter, setter, attributes, null);
        }
        #region IDiagramCustomGetItemPropertiesEventArgs
        Type IDiagramCustomGetItemPropertiesEventArgs.ItemType {
            // The type comes from the instance, so a derived item reports its own type; a null
            // Item would throw NullReferenceException here.
            get { return Item.GetType(); }
        }
        #endregion
        #region IDiagramCustomGetEditableItemPropertiesEventArgs
        IDiagramItem IDiagramCustomGetEditableItemPropertiesEventArgs.Item {
            // No converted instance is cached; each read calls ToCoreItem again on the current
            // Item.
            get { return Item.ToCoreItem(); }
        }
        PropertyDescriptorCollection IDiagramCustomGetEditableItemPropertiesEventArgs.Properties {
            get { return Properties; }
        }
        #endregion
    }
}
