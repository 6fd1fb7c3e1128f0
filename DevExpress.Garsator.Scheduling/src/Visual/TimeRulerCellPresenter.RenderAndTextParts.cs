/*
 * Time ruler cell parts: a render factory that creates TimeRulerCellPresenter instances, and two
 * text blocks that show the hour and minute strings of the presenter found through
 * ContentPartBinder. Each text block reads its string again when the callback gets null, and
 * otherwise only when its own string property changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using DevExpress.Garsator.Core.Native;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class RenderTimeRulerCellPresenter : RenderChromePresenterBase {
        protected override FrameworkElement CreateFrameworkElement(FrameworkRenderElementContext context) {
            var result = new TimeRulerCellPresenter();
            // RecognizesAccessKey is copied from the render element, so the created presenter
            // handles access-key underscores the same way.
            result.RecognizesAccessKey = RecognizesAccessKey;
            return result;
        }
    }
    public class TimeRulerCellHourPresenter : FastTextBlock {
        ContentPartBinder<TimeRulerCellPresenter> binder;
        public TimeRulerCellHourPresenter() {
            binder = new ContentPartBinder<TimeRulerCellPresenter>(this, OnContentPresenterUpdated);
        }
        void OnContentPresenterUpdated(DependencyPropertyChangedEventArgs? e) {
            // A null argument means no single property changed, so the text is read again; changes
            // to other presenter properties are ignored.
            if (e == null) {
                UpdateText();
                return;
            }
            if (e.Value.Property == TimeRulerCellPresenter.HourStringProperty) {
                UpdateText();
            }
        }
        void UpdateText() {
            Text = binder.ContentPresenter.HourString;
        }
    }
    public class TimeRulerCellMinutePresenter : FastTextBlock {
        ContentPartBinder<TimeRulerCellPresenter> binder;
        public TimeRulerCellMinutePresenter() {
            binder = new ContentPartBinder<TimeRulerCellPresenter>(this, OnContentPresenterUpdated);
        }
        void OnContentPresenterUpdated(DependencyPropertyChangedEventArgs? e) {
            if (e == null) {
                UpdateText();
                return;
            }
            if (e.Value.Property == TimeRulerCellPresenter.MinuteStringProperty) {
                UpdateText();
            }
        }
        void UpdateText() {
            Text = binder.ContentPresenter.MinuteString;
        }
    }
}
