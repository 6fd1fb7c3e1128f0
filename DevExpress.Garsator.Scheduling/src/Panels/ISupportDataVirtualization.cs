/*
 * Internal contract that exposes a settable visibility flag and an Invalidate call.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
    internal interface ISupportDataVirtualization {
        bool IsVisible { get; set; }
        void Invalidate();
    }
}
