/*
 * Adorner for one segment of a connector's broken line. It holds the segment and its connector as
 * bindable dependency properties. It also registers a factory with the diagram input system, so
 * input on the adorner yields an element built by CreateSegmentInputElement.
 */
using DevExpress.Mvvm.UI.Native;
using System;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Garsator.Diagram {
    public partial class ConnectorSegmentAdorner : Control<ConnectorSegmentAdorner> {
        public static readonly DependencyProperty SegmentProperty;
        public static readonly DependencyProperty ConnectorProperty;
        static ConnectorSegmentAdorner() {
            DependencyPropertyRegistrator<ConnectorSegmentAdorner>.New()
                .Register(x => x.Segment, out SegmentProperty, (BrokenLineSegment)null)
                .Register(x => x.Connector, out ConnectorProperty, (IDiagramConnector)null);
        }
        public BrokenLineSegment Segment {
            get { return (BrokenLineSegment)GetValue(SegmentProperty); }
            set { SetValue(SegmentProperty, value); }
        }
        public IDiagramConnector Connector {
            get { return (IDiagramConnector)GetValue(ConnectorProperty); }
            set { SetValue(ConnectorProperty, value); }
        }
        public ConnectorSegmentAdorner() {
            // The method group is wrapped in a delegate, so each request calls
            // CreateSegmentInputElement again rather than reusing one element.
            DiagramInput.SetInputElementFactory(this, new Func<DevExpress.Diagram.Core.Native.IInputElement>(CreateSegmentInputElement));
        }
    }
}
