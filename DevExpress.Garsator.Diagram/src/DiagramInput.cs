/*
 * Declares an attached property on FrameworkElement that stores a factory returning the core
 * diagram IInputElement, not the WPF interface of that name. The static constructor registers the
 * property, and the static Get and Set accessors read and write it on a given element.
 */
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using System;
using System.ComponentModel;
using System.Windows;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;

namespace DevExpress.Garsator.Diagram {
    public class DiagramInput : DependencyObject {
        public static readonly DependencyProperty InputElementFactoryProperty;
        static DiagramInput() {
            // Runs before any static member is used, so the field is assigned before either
            // accessor reads it.
            var registrator = DependencyPropertyRegistrator<DiagramInput>.New();
            // The readonly field is assigned through the out parameter, which C# allows only
            // inside this static constructor.
            registrator.RegisterAttached<FrameworkElement, Func<IInputElement>>(x => GetInputElementFactory(x), out InputElementFactoryProperty, null);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Func<IInputElement> GetInputElementFactory(FrameworkElement obj) {
            // The direct cast means a value of any other type stored under this property throws
            // InvalidCastException here.
            return (Func<IInputElement>)obj.GetValue(InputElementFactoryProperty);
        }
        public static void SetInputElementFactory(FrameworkElement obj, Func<IInputElement> value) {
            obj.SetValue(InputElementFactoryProperty, value);
        }
    }
}
