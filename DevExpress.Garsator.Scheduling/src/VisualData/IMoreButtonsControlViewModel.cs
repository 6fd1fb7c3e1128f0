/*
 * Internal contract with a single method that invalidates the more buttons.
 */
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Scheduling.VisualData {
    internal interface IMoreButtonsControlViewModel {
        void InvalidateMoreButtons();
    }
}
