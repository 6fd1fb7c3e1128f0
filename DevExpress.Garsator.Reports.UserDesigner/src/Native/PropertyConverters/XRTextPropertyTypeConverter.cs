/*
 * Adapts the report text-property converter to IXRPropertyConverter, so diagram string properties
 * are formatted and parsed with the current thread's culture. Each call builds a descriptor
 * context from the owner: an IXRDiagramItem yields a stub whose Instance is its XRObject, and any
 * other owner yields a null context.
 */
using System;
using System.ComponentModel;
using System.Threading;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
using DevExpress.XtraReports.Design;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.PropertyConverters {
    public class XRTextPropertyTypeConverter : TextPropertyTypeConverter, IXRPropertyConverter {
        Type IXRPropertyConverter.VirtualPropertyType { get { return typeof(string); } }
        Type IXRPropertyConverter.PropertyType { get { return typeof(string); } }

        object IXRPropertyConverter.Convert(object value, object owner) {
            return ConvertTo(CreateContext(owner), Thread.CurrentThread.CurrentCulture, value, typeof(string));
        }
        object IXRPropertyConverter.ConvertBack(object value, object owner) {
            return ConvertFrom(CreateContext(owner), Thread.CurrentThread.CurrentCulture, value);
        }
        ITypeDescriptorContext CreateContext(object owner) {
            return owner as IXRDiagramItem == null ? null : new TypeDescriptorContextStub(((IXRDiagramItem)owner).XRObject);
        }
    }
    /// <summary>
    /// A minimal context whose only data is Instance. The container, the property descriptor and
    /// every service lookup are null, OnComponentChanged does nothing, and OnComponentChanging
    /// reports false.
    /// </summary>
    sealed class TypeDescriptorContextStub : ITypeDescriptorContext, IServiceProvider {
        public TypeDescriptorContextStub(object instance) {
            // A null instance is rejected here, so Instance is never null.
            Guard.ArgumentNotNull(instance, "instance");
            Instance = instance;
        }

        public object Instance { get; }

        IContainer ITypeDescriptorContext.Container { get { return null; } }
        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor { get { return null; } }
        object IServiceProvider.GetService(Type serviceType) { return null; }
        void ITypeDescriptorContext.OnComponentChanged() { }
        bool ITypeDescriptorContext.OnComponentChanging() { return false; }
    }
}
