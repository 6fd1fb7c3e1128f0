/*
 * Exposes a RangeBoundaryParameter-typed property in two directions. As a type converter, it
 * produces the display string by giving the wrapped report object of an XRObjectDiagramItem to the
 * converter registered for T. As an IXRPropertyConverter, it maps a parameter to the diagram item
 * found through its Site. The mapping is one-way.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Serialization;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.PropertyConverters {
    class RangeBoundaryParameterConverter<T> : ExpandableObjectConverter, IXRPropertyConverter
        where T : RangeBoundaryParameter {
        public Type PropertyType { get { return typeof(T); } }
        public Type VirtualPropertyType {
            get {
                // The declared virtual type fits what Convert returns: the diagram item registered
                // as a service on the parameter's site.
                return typeof(DevExpress.Garsator.Diagram.DiagramItem);
            }
        }
        public RangeBoundaryParameterConverter() {
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return destinationType == typeof(string) ||
                base.CanConvertTo(context, destinationType);
        }
        protected virtual TypeConverter GetTypeConverter(ITypeDescriptorContext context) {
            return TypeDescriptor.GetConverter(typeof(T));
        }
        /// <summary>
        /// String conversion is delegated only for an XRObjectDiagramItem, and only if T's
        /// converter accepts strings; that converter gets the wrapped XRObject without the context
        /// or culture. Every other value or target type falls through to ExpandableObjectConverter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if(destinationType == typeof(string)) {
                var model = value as XRObjectDiagramItem;
                if(model != null) {
                    var converter = GetTypeConverter(context);
                    if (converter.CanConvertTo(context, destinationType))
                        return converter.ConvertTo(model.XRObject, destinationType);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Null and non-RangeBoundaryParameter values both map to null; any other value yields the
        /// IDiagramItem service taken from the parameter's Site.
        /// </summary>
        public object Convert(object value, object owner) {
            if (value == null)
                return null;
            var parameter = value as RangeBoundaryParameter;
            if (parameter == null)
                return null;
            return parameter.Site.GetService<IDiagramItem>();
        }
        public object ConvertBack(object value, object owner) {
            // Only the parameter-to-item direction is supported; this always throws.
            throw new NotSupportedException();
        }
    }
}
