/*
 * Adorner control that shows the connection points of a diagram element through a read-only Points
 * dependency property; each Update call through IConnectionPointsAdorner replaces the whole array
 * with fresh view models built from the given points.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Diagram {
    public class ConnectionPointsAdorner : Control<ConnectionPointsAdorner>, IConnectionPointsAdorner {
        public static readonly DependencyProperty PointsProperty;
        private static readonly DependencyPropertyKey PointsPropertyKey;
        static ConnectionPointsAdorner() {
            DependencyPropertyRegistrator<ConnectionPointsAdorner>.New()
                .RegisterReadOnly(x => x.Points, out PointsPropertyKey, out PointsProperty, (ConnectionPointViewModel[])null);
        }
        void IConnectionPointsAdorner.Update(ConnectionPoint[] points) {
            // A new array is assigned on every call, so the property value changes and bindings
            // refresh; a null points argument makes Select throw.
            Points = points.Select(x => new ConnectionPointViewModel(x.Point, x.Index, x.State)).ToArray();
        }
        public ConnectionPointViewModel[] Points {
            get { return (ConnectionPointViewModel[])GetValue(PointsProperty); }
            private set { SetValue(PointsPropertyKey, value); }
        }
    }
}
