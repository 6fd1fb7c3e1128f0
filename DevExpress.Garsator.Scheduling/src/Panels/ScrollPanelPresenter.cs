/*
 * Acts as the ScrollViewer's IScrollInfo by decorating a child that must be an IScrollPanel, which
 * supplies one ScrollInfo per axis unless a ManualScrollInfo overrides it. Line, page and wheel
 * commands compute a target offset. SetHOffset and SetVOffset round it and pass it to an
 * AnimatedOffsetManager, which clamps and stores it as Offset. The manager then moves
 * AnimatedOffset either at once or through a storyboard. Each AnimatedOffset change comes back
 * through an event into the read-only HAnimatedOffset or VAnimatedOffset, whose change callback
 * writes the axis ScrollInfo.Offset. So HOffset and VOffset report the target at once, while the
 * panel's visible offset follows the animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

using DevExpress.Garsator.Core.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.XtraScheduler.Native;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm.Native;
namespace DevExpress.Garsator.Scheduling.Panels {
    public class ScrollPanelPresenter : Decorator, IScrollInfo {
        public static readonly DependencyProperty HPixelScrollingProperty;
        public static readonly DependencyProperty VPixelScrollingProperty;
        public static readonly DependencyProperty AllowHScrollAnimationProperty;
        public static readonly DependencyProperty AllowVScrollAnimationProperty;
        public static readonly DependencyProperty HWheelScrollLinesProperty;
        public static readonly DependencyProperty VWheelScrollLinesProperty;
        public static readonly DependencyProperty HSmallScrollStepProperty;
        public static readonly DependencyProperty VSmallScrollStepProperty;
        public static readonly DependencyProperty HAnimatedOffsetProperty;
        public static readonly DependencyProperty VAnimatedOffsetProperty;

        /// <summary>
        /// These keys are the only way to write the read-only animated offsets, and only the
        /// private setters use them, fed by the offset managers' events.
        /// </summary>
        static readonly DependencyPropertyKey HAnimatedOffsetPropertyKey;
        static readonly DependencyPropertyKey VAnimatedOffsetPropertyKey;

        public static readonly DependencyProperty ManualHScrollInfoProperty;
        public static readonly DependencyProperty ManualVScrollInfoProperty;

        /// <summary>
        /// One manager per axis holds the clamped target offset and drives the animated offset
        /// toward it.
        /// </summary>
        AnimatedOffsetManager hOffsetManager;
        AnimatedOffsetManager vOffsetManager;
        DoubleAnimation hScrollAnimation;
        DoubleAnimation vScrollAnimation;
        /// <summary>
        /// Nesting counter for BeginAnimation and EndAnimation. While it is above zero, horizontal
        /// pixel scrolling animates even when the caller asked for no animation.
        /// </summary>
        int animation;

        public bool HPixelScrolling { get => (bool)GetValue(HPixelScrollingProperty); set => SetValue(HPixelScrollingProperty, value); }
        public bool VPixelScrolling { get => (bool)GetValue(VPixelScrollingProperty); set => SetValue(VPixelScrollingProperty, value); }

        public bool AllowHScrollAnimation { get => (bool)GetValue(AllowHScrollAnimationProperty); set => SetValue(AllowHScrollAnimationProperty, value); }
        public bool AllowVScrollAnimation { get => (bool)GetValue(AllowVScrollAnimationProperty); set => SetValue(AllowVScrollAnimationProperty, value); }

        public double HWheelScrollLines { get => (double)GetValue(HWheelScrollLinesProperty); set => SetValue(HWheelScrollLinesProperty, value); }
        public double VWheelScrollLines { get => (double)GetValue(VWheelScrollLinesProperty); set => SetValue(VWheelScrollLinesProperty, value); }

        public double HAnimatedOffset { get => (double)GetValue(HAnimatedOffsetProperty); private set => SetValue(HAnimatedOffsetPropertyKey, value); }
        public double VAnimatedOffset { get => (double)GetValue(VAnimatedOffsetProperty); private set => SetValue(VAnimatedOffsetPropertyKey, value); }

        public ManualScrollInfo ManualHScrollInfo { get => (ManualScrollInfo)GetValue(ManualHScrollInfoProperty); set => SetValue(ManualHScrollInfoProperty, value); }
        public ManualScrollInfo ManualVScrollInfo { get => (ManualScrollInfo)GetValue(ManualVScrollInfoProperty); set => SetValue(ManualVScrollInfoProperty, value); }

        protected System.Windows.Controls.ScrollViewer ScrollOwner { get; private set; }
        protected IScrollPanel ScrollPanel { get; set; }

        /// <summary>
        /// Chosen by UpdateScrollInfos. The extent, viewport and min/max members read these
        /// directly, so they need either a child panel or a manual scroll info to be present.
        /// </summary>
        ScrollInfo HScrollInfo { get; set; }
        ScrollInfo VScrollInfo { get; set; }

        public int HSmallScrollStep { get => (int)GetValue(HSmallScrollStepProperty); set => SetValue(HSmallScrollStepProperty, value); }
        public int VSmallScrollStep { get => (int)GetValue(VSmallScrollStepProperty); set => SetValue(VSmallScrollStepProperty, value); }

        /// <summary>
        /// Toggling either AllowScrollAnimation flag rebuilds both storyboards, and changing a
        /// manual scroll info re-attaches it and reselects the axis infos. ClipToBounds defaults to
        /// true so content scrolled outside the viewport is not drawn.
        /// </summary>
        static ScrollPanelPresenter() {
            DependencyPropertyRegistrator<ScrollPanelPresenter>.New()
            .OverrideMetadata(ClipToBoundsProperty, true)
            .Register(x => x.HPixelScrolling, out HPixelScrollingProperty, true)
            .Register(x => x.VPixelScrolling, out VPixelScrollingProperty, true)
            .Register(x => x.AllowHScrollAnimation, out AllowHScrollAnimationProperty, true, (x, oldValue, newValue) => x.UpdateAnimation())
            .Register(x => x.AllowVScrollAnimation, out AllowVScrollAnimationProperty, true, (x, oldValue, newValue) => x.UpdateAnimation())
            .Register(x => x.HWheelScrollLines, out HWheelScrollLinesProperty, 1.0)
            .Register(x => x.VWheelScrollLines, out VWheelScrollLinesProperty, 1.0)
            .RegisterReadOnly(x => x.HAnimatedOffset, out HAnimatedOffsetPropertyKey, out HAnimatedOffsetProperty, 0.0, (x, oldValue, newValue) => x.OnHAnimatedOffsetChanged(oldValue, newValue))
            .RegisterReadOnly(x => x.VAnimatedOffset, out VAnimatedOffsetPropertyKey, out VAnimatedOffsetProperty, 0.0, (x, oldValue, newValue) => x.OnVAnimatedOffsetChanged(oldValue, newValue))
            .Register(x => x.ManualHScrollInfo, out ManualHScrollInfoProperty, null, (x, oldValue, newValue) => x.OnManualScrollInfosChanged(oldValue, newValue, Orientation.Horizontal))
            .Register(x => x.ManualVScrollInfo, out ManualVScrollInfoProperty, null, (x, oldValue, newValue) => x.OnManualScrollInfosChanged(oldValue, newValue, Orientation.Vertical))
            .Register(x => x.HSmallScrollStep, out HSmallScrollStepProperty, 1)
            .Register(x => x.VSmallScrollStep, out VSmallScrollStepProperty, 1)
            ;
        }

        /// <summary>
        /// Holds the attached manual scroll infos so that they join the logical tree alongside the
        /// decorated child.
        /// </summary>
        readonly List<DependencyObject> logicalChildren = new List<DependencyObject>();
        public ScrollPanelPresenter() {
            hOffsetManager = new AnimatedOffsetManager();
            vOffsetManager = new AnimatedOffsetManager();

            // Starts the chain from manager to read-only property to change callback, which
            // finally sets ScrollInfo.Offset.
            hOffsetManager.AnimatedOffsetChanged += (s, e) => HAnimatedOffset = e.NewValue;
            vOffsetManager.AnimatedOffsetChanged += (s, e) => VAnimatedOffset = e.NewValue;
        }
        /// <summary>
        /// Assigning the same instance does nothing. A new instance rebuilds the storyboards of
        /// both axes through UpdateAnimation.
        /// </summary>
        public DoubleAnimation HScrollAnimation {
            get => hScrollAnimation;
            set {
                if(hScrollAnimation == value) return;
                hScrollAnimation = value;
                UpdateAnimation();
            }
        }
        public DoubleAnimation VScrollAnimation {
            get => vScrollAnimation;
            set {
                if(vScrollAnimation == value)
                    return;
                vScrollAnimation = value;
                UpdateAnimation();
            }
        }

        public double HExtent => HScrollInfo.Extent;
        public double VExtent => VScrollInfo.Extent;

        public double HViewport => HScrollInfo.Viewport;
        public double VViewport => VScrollInfo.Viewport;

        /// <summary>
        /// Returns the manager's target rather than the animated value, so repeated steps taken
        /// during an animation build on the target. For example, two LineDown calls from 0 with a
        /// step of 1 aim at 2 even if the view still shows 0.5.
        /// </summary>
        public double HOffset => hOffsetManager.Offset;
        public double VOffset => vOffsetManager.Offset;

        public double MinHOffset => HScrollInfo.MinOffset;
        public double MaxHOffset => HScrollInfo.MaxOffset;

        public double MinVOffset => VScrollInfo.MinOffset;
        public double MaxVOffset => VScrollInfo.MaxOffset;

        /// <summary>
        /// Rejects any non-null child that is not an IScrollPanel by throwing
        /// InvalidOperationException, while null is allowed and clears ScrollPanel. The old child
        /// is captured before base.Child is replaced so its event handlers can be removed.
        /// </summary>
        public override UIElement Child {
            get => base.Child;
            set {
                var newChild = value as IScrollPanel;
                if(value != null && newChild == null) throw new InvalidOperationException();
                if(Child == value) return;
                var oldChild = Child as IScrollPanel;
                base.Child = value;
                ScrollPanel = newChild;
                OnScrollPanelChanged(oldChild, newChild);
            }
        }

        #region IScrollInfo members
        System.Windows.Controls.ScrollViewer IScrollInfo.ScrollOwner { get => ScrollOwner; set => ScrollOwner = value; }
        bool IScrollInfo.CanHorizontallyScroll { get; set; }
        bool IScrollInfo.CanVerticallyScroll { get; set; }
        double IScrollInfo.ExtentWidth => HExtent;
        double IScrollInfo.ExtentHeight => VExtent;
        double IScrollInfo.ViewportWidth => HViewport;
        double IScrollInfo.ViewportHeight => VViewport;
        double IScrollInfo.HorizontalOffset => HOffset;
        double IScrollInfo.VerticalOffset => VOffset;
        #endregion

        /// <summary>
        /// True while BeginAnimation has been called more times than EndAnimation. The two calls
        /// must be paired.
        /// </summary>
        public bool IsAnimation => animation > 0;
        public void BeginAnimation() => animation++;
        public void EndAnimation() => animation--;

        /// <summary>
        /// Re-applies the current offsets without animation after measuring, so a changed extent
        /// re-clamps them. For example, if the maximum shrinks from 500 to 300, an offset of 450
        /// becomes 300. The owner is then told to refresh its scroll bars.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize) {
            var size = base.MeasureOverride(availableSize);
            SetHOffset(HOffset, false);
            SetVOffset(VOffset, false);
            InvalidateScrollInfo();
            return size;
        }

        /// <summary>
        /// Reselects the scroll infos first so the extent and offset members already point at the
        /// new panel, then moves the update and invalidation subscriptions from the old panel to
        /// the new one.
        /// </summary>
        void OnScrollPanelChanged(IScrollPanel oldValue, IScrollPanel newValue) {
            UpdateScrollInfos();
            if(oldValue != null) {
                oldValue.HScrollInfo.Updated -= OnScrollInfoUpdated;
                oldValue.VScrollInfo.Updated -= OnScrollInfoUpdated;
                oldValue.RequireInvalidateScrollViewer -= OnScrollPanelRequireInvalidateScrollViewer;
            }
            if(newValue != null) {
                newValue.HScrollInfo.Updated += OnScrollInfoUpdated;
                newValue.VScrollInfo.Updated += OnScrollInfoUpdated;
                newValue.RequireInvalidateScrollViewer += OnScrollPanelRequireInvalidateScrollViewer;
            }
        }
        /// <summary>
        /// Forces a new measure, which in turn re-clamps both offsets against the panel's current
        /// limits.
        /// </summary>
        void OnScrollPanelRequireInvalidateScrollViewer(object sender, EventArgs e) {
            InvalidateMeasure();
            InvalidateArrange();
        }
        void OnScrollInfoUpdated(object sender, EventArgs e) => InvalidateScrollInfo();

        /// <summary>
        /// Does nothing until a ScrollViewer has assigned itself as ScrollOwner.
        /// </summary>
        protected void InvalidateScrollInfo() {
            if(ScrollOwner != null) ScrollOwner.InvalidateScrollInfo();
        }

        /// <summary>
        /// Both axes are rebuilt even when only one setting changed. A null animation or a
        /// disallowed axis leaves that manager without a storyboard, so its offset changes apply
        /// instantly.
        /// </summary>
        void UpdateAnimation() {
            hOffsetManager.UpdateAnimation(HScrollAnimation, AllowHScrollAnimation);
            vOffsetManager.UpdateAnimation(VScrollAnimation, AllowVScrollAnimation);
        }
        /// <summary>
        /// Runs on every animated value, so the scroll info follows each frame of the animation
        /// rather than only its end value.
        /// </summary>
        void OnHAnimatedOffsetChanged(double oldValue, double newValue) => HScrollInfo.Offset = newValue;
        void OnVAnimatedOffsetChanged(double oldValue, double newValue) => VScrollInfo.Offset = newValue;
        /// <summary>
        /// Snaps to the maximum when within 0.01 of it, so a fractional maximum stays reachable;
        /// otherwise it rounds to the nearest whole number. With a maximum of 240.6, an offset of
        /// 240.595 gives 240.6 and 120.4 gives 120. Math.Round rounds halves to even, so 2.5 gives
        /// 2.
        /// </summary>
        double RoundOffset(double offset, double maxOffset) {
            if(Math.Abs(offset - maxOffset) < 0.01) {
                return maxOffset;
            }
            return Math.Round(offset);
        }
        /// <summary>
        /// Without pixel scrolling the offset is rounded and never animated. With pixel scrolling,
        /// an open BeginAnimation scope forces animation even for SetHorizontalOffset.
        /// </summary>
        void SetHOffset(double value, bool useAnimation = true) {
            var roundedOffset = value;
            var hasAnimation = useAnimation;
            if(!HPixelScrolling) {
                roundedOffset = RoundOffset(value, MaxHOffset);
                hasAnimation = false;
            } else if(IsAnimation) hasAnimation = true;
            hOffsetManager.SetOffset(roundedOffset, MinHOffset, MaxHOffset, hasAnimation);
        }
        /// <summary>
        /// Unlike the horizontal path, this ignores IsAnimation. When a SchedulerScrollViewer asks
        /// for vertical snapping, it rounds the offset but keeps the requested animation.
        /// </summary>
        protected void SetVOffset(double value, bool useAnimation = true) {
            var roundedOffset = value;
            if(!VPixelScrolling) {
                roundedOffset = RoundOffset(value, MaxVOffset);
                useAnimation = false;
            } else if(ScrollOwner is SchedulerScrollViewer scrollOwner && scrollOwner.ShouldVScrollSnapping()) {
                roundedOffset = RoundOffset(value, MaxVOffset);
            }
            vOffsetManager.SetOffset(roundedOffset, MinVOffset, MaxVOffset, useAnimation);
        }

        void UpdateScrollInfos() {
            // A manual scroll info takes precedence; otherwise the child panel's scroll info for
            // that axis is used.
            HScrollInfo = ManualHScrollInfo.With(x => x.ScrollInfo) ?? ScrollPanel.With(x => x.HScrollInfo);
            VScrollInfo = ManualVScrollInfo.With(x => x.ScrollInfo) ?? ScrollPanel.With(x => x.VScrollInfo);
        }
        /// <summary>
        /// Updates the logical tree first, then detaches the old info and attaches the new one to
        /// this presenter with its axis, and finally reselects the axis infos so the new one takes
        /// effect.
        /// </summary>
        void OnManualScrollInfosChanged(ManualScrollInfo oldValue, ManualScrollInfo newValue, Orientation orientation) {
            OnLogicalElementChanged(oldValue, newValue);
            if(oldValue != null) oldValue.Detach();
            if(newValue != null) newValue.Attach(this, orientation);
            UpdateScrollInfos();
        }
        /// <summary>
        /// Keeps the private list and the logical tree in step so that LogicalChildren reports
        /// exactly what was added.
        /// </summary>
        void OnLogicalElementChanged(DependencyObject oldValue, DependencyObject newValue) {
            if(oldValue != null) {
                logicalChildren.Remove(oldValue);
                RemoveLogicalChild(oldValue);
            }
            if(newValue != null) {
                logicalChildren.Add(newValue);
                AddLogicalChild(newValue);
            }
        }
        /// <summary>
        /// Reports the decorated child from the base class followed by the attached manual scroll
        /// infos.
        /// </summary>
        protected override IEnumerator LogicalChildren => new MergedEnumerator(
            base.LogicalChildren,
            logicalChildren.GetEnumerator()
        );

        #region IScrollInfo methods
        /// <summary>
        /// Line steps move by the small step and page steps by one viewport. For example, with a
        /// vertical viewport of 400, PageDown from 1000 targets 1400, which SetOffset then clamps
        /// to the maximum.
        /// </summary>
        void IScrollInfo.LineLeft() => SetHOffset(HOffset - HSmallScrollStep);
        void IScrollInfo.LineRight() => SetHOffset(HOffset + HSmallScrollStep);
        void IScrollInfo.LineUp() => SetVOffset(VOffset - VSmallScrollStep);
        void IScrollInfo.LineDown() => SetVOffset(VOffset + VSmallScrollStep);
        void IScrollInfo.PageLeft() => SetHOffset(HOffset - HViewport);
        void IScrollInfo.PageRight() => SetHOffset(HOffset + HViewport);
        void IScrollInfo.PageUp() => SetVOffset(VOffset - VViewport);
        void IScrollInfo.PageDown() => SetVOffset(VOffset + VViewport);
        /// <summary>
        /// Requests animation explicitly and then refreshes the owner's scroll bars right away,
        /// because the target offset has already changed.
        /// </summary>
        void IScrollInfo.MouseWheelLeft() {
            SetHOffset(HOffset - HWheelScrollLines, useAnimation: true);
            InvalidateScrollInfo();
        }
        void IScrollInfo.MouseWheelRight() {
            SetHOffset(HOffset + HWheelScrollLines, useAnimation: true);
            InvalidateScrollInfo();
        }
        /// <summary>
        /// Vertical wheel scrolling goes through virtual methods so a derived presenter can change
        /// it.
        /// </summary>
        void IScrollInfo.MouseWheelUp() => OnMouseWheelUp();
        void IScrollInfo.MouseWheelDown() => OnMouseWheelDown();
        /// <summary>
        /// Offsets set by the ScrollViewer, for example from a scroll bar drag, skip animation,
        /// although an open BeginAnimation scope still animates the horizontal axis.
        /// </summary>
        void IScrollInfo.SetHorizontalOffset(double offset) => SetHOffset(offset, useAnimation: false);
        void IScrollInfo.SetVerticalOffset(double offset) => SetVOffset(offset, useAnimation: false);
        /// <summary>
        /// Returns the requested rectangle unchanged and performs no scrolling to bring it into
        /// view.
        /// </summary>
        Rect IScrollInfo.MakeVisible(System.Windows.Media.Visual visual, Rect rectangle) => rectangle;

        #endregion
        /// <summary>
        /// Moves the target up by VWheelScrollLines with animation and then updates the owner.
        /// </summary>
        public virtual void OnMouseWheelUp() {
            SetVOffset(VOffset - VWheelScrollLines, useAnimation: true);
            InvalidateScrollInfo();
        }
        public virtual void OnMouseWheelDown() {
            SetVOffset(VOffset + VWheelScrollLines, useAnimation: true);
            InvalidateScrollInfo();
        }


        /// <summary>
        /// Keeps two values per axis: Offset, the clamped target, and AnimatedOffset, the
        /// dependency property the storyboard animates. Every change to AnimatedOffset is re-raised
        /// as AnimatedOffsetChanged.
        /// </summary>
        class AnimatedOffsetManager : DependencyObject {
            static readonly DependencyProperty AnimatedOffsetProperty;
            static readonly DependencyProperty OffsetProperty;

            static AnimatedOffsetManager() {
                DependencyPropertyRegistrator<AnimatedOffsetManager>.New()
                    .Register(x => x.Offset, out OffsetProperty, 0.0)
                    .Register(x => x.AnimatedOffset, out AnimatedOffsetProperty, 0.0, (x, oldValue, newValue) => x.OnAnimatedOffsetChanged(oldValue, newValue))
                    ;
            }

            public double Offset { get => (double)GetValue(OffsetProperty); private set => SetValue(OffsetProperty, value); }
            public double AnimatedOffset { get => (double)GetValue(AnimatedOffsetProperty); private set => SetValue(AnimatedOffsetProperty, value); }

            Storyboard storyboard;
            DoubleAnimation animation;

            public event ValueChangedEventHandler<double> AnimatedOffsetChanged;

            /// <summary>
            /// Drops the previous storyboard reference first, so passing a null animation or
            /// disallowing animation leaves the manager in instant mode. Otherwise the animation is
            /// targeted at this object's AnimatedOffsetProperty.
            /// </summary>
            public void UpdateAnimation(DoubleAnimation animation, bool allowAnimation) {
                this.animation = null;
                storyboard = null;
                if(animation == null || !allowAnimation) return;
                storyboard = new Storyboard();
                Storyboard.SetTarget(animation, this);
                Storyboard.SetTargetProperty(animation, new PropertyPath(AnimatedOffsetProperty));
                storyboard.Children.Add(animation);
                this.animation = animation;
            }
            /// <summary>
            /// Clamps the value into the range from minValue to maxValue. AreClose ignores tiny
            /// differences, but the two extra checks still let a value land exactly on a bound. For
            /// example, 299.9999999 moving to a maximum of 300 counts as a change. Without
            /// animation or a storyboard, AnimatedOffset is set directly and the storyboard is
            /// removed so a running animation no longer holds its value over the direct set.
            /// Otherwise the animation is retargeted to the new value and restarted.
            /// </summary>
            public void SetOffset(double value, double minValue, double maxValue, bool useAnimation) {
                value = Math.Max(minValue, Math.Min(maxValue, value));
                var changed = !DoubleExtensions.AreClose(Offset, value)
                    || value == minValue && Offset != minValue
                    || value == maxValue && Offset != maxValue;
                if(!changed) return;
                Offset = value;
                if(!useAnimation || storyboard == null) {
                    AnimatedOffset = value;
                    storyboard?.Remove();
                    return;
                }
                animation.To = value;
                storyboard.Begin();
            }
            /// <summary>
            /// Raises AnimatedOffsetChanged with the old and new animated offsets.
            /// </summary>
            void OnAnimatedOffsetChanged(double oldValue, double newValue) {
                if(AnimatedOffsetChanged != null)
                    AnimatedOffsetChanged(this, new ValueChangedEventArgs<double>(oldValue, newValue));
            }
        }
    }
}
