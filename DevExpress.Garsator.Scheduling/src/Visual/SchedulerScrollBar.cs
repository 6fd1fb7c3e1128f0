/*
 * A scroll bar that turns the repeated events of a thumb drag into one start event and one end
 * event. It exposes its line buttons from the template and can hide itself when its range is
 * empty. AutoHide, registered in the static constructor, drives visibility from Minimum and
 * Maximum whenever either of them changes.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public class SchedulerScrollBar : ScrollBar
    {
        public static readonly DependencyProperty AutoHideProperty;

        public bool AutoHide
        {
            get { return (bool) GetValue(AutoHideProperty); }
            set { SetValue(AutoHideProperty, value); }
        }

        static SchedulerScrollBar()
        {
            DependencyPropertyRegistrator<SchedulerScrollBar>.New()
                .OverrideMetadata(HitTestBehavior.HitTestFilterBehaviorProperty, HitTestFilterBehavior.Continue, null, FrameworkPropertyMetadataOptions.None)
                .Register(x => x.AutoHide, out AutoHideProperty, false, x => x.OnAutoHideChanged());
        }

        public SchedulerScrollBar()
        {
            Scroll += OnScroll;
        }

        public event EventHandler StartScrollThumbTrack;
        public event EventHandler EndScrollThumbTrack;

        public RepeatButton LineUpButton { get; private set; }
        public RepeatButton LineDownButton { get; private set; }
        public RepeatButton LineLeftButton { get; private set; }
        public RepeatButton LineRightButton { get; private set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each part is null when the template lacks it or when it is not a RepeatButton.
            LineUpButton = GetTemplateChild("PART_LineUpButton") as RepeatButton;
            LineDownButton = GetTemplateChild("PART_LineDownButton") as RepeatButton;
            LineLeftButton = GetTemplateChild("PART_LineLeftButton") as RepeatButton;
            LineRightButton = GetTemplateChild("PART_LineRightButton") as RepeatButton;
        }

        protected virtual void RaiseStartScrollThumbTrack()
        {
            if (StartScrollThumbTrack != null)
                StartScrollThumbTrack(this, EventArgs.Empty);
        }

        protected virtual void RaiseEndScrollThumbTrack()
        {
            if (EndScrollThumbTrack != null)
                EndScrollThumbTrack(this, EventArgs.Empty);
        }

        bool isScrollingThumbTrack;
        void OnScroll(object sender, ScrollEventArgs e)
        {
            // The flag makes StartScrollThumbTrack fire once per drag even though ThumbTrack
            // repeats. EndScroll raises EndScrollThumbTrack only after such a drag, so an
            // EndScroll with no preceding ThumbTrack raises nothing.
            if (e.ScrollEventType == ScrollEventType.ThumbTrack && !isScrollingThumbTrack)
            {
                isScrollingThumbTrack = true;
                RaiseStartScrollThumbTrack();
            }
            if (e.ScrollEventType == ScrollEventType.EndScroll && isScrollingThumbTrack)
            {
                isScrollingThumbTrack = false;
                RaiseEndScrollThumbTrack();
            }
        }

        protected override void OnMinimumChanged(double oldMinimum, double newMinimum)
        {
            base.OnMinimumChanged(oldMinimum, newMinimum);
            UpdateVisibility();
        }

        protected override void OnMaximumChanged(double oldMaximum, double newMaximum)
        {
            base.OnMaximumChanged(oldMaximum, newMaximum);
            UpdateVisibility();
        }

        void OnAutoHideChanged()
        {
            // UpdateVisibility returns early when AutoHide is off, so the bar is made visible
            // here; otherwise a bar collapsed while AutoHide was on would stay hidden.
            if (!AutoHide)
                Visibility = Visibility.Visible;
            UpdateVisibility();
        }

        void UpdateVisibility()
        {
            if (!AutoHide)
                return;
            // An empty range leaves nothing to scroll: with Minimum 0 and Maximum 0 the bar
            // collapses, and with Maximum 5 it shows.
            Visibility = Minimum == Maximum ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
