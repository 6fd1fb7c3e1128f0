/*
 * Hosts a popup with a slider and eight ViewModeBarButton parts, and turns their interactions into
 * three direct routed events raised on the popup itself. OnApplyTemplate unhooks the previous
 * parts, then finds the slider and the buttons by name and hooks them again. A slider size change
 * raises SliderInitialized once with the slider height, and each slider value change raises
 * SliderValueChanged with the new value. A button click raises ViewModeBarButtonClick with that
 * button's ViewMode. SliderValue, SliderTicks and SliderMaximum are only stored here, and nothing
 * in this class reads them.
 */
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Dialogs.Core.View;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Garsator.Dialogs.Native {
    [TemplatePart(Name = PART_ExtraLargeIconButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_LargeIconButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_MediumIconButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_SmallIconButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_ListButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_DetailsButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_TilesButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_ContentButton, Type = typeof(ViewModeBarButton))]
    [TemplatePart(Name = PART_Slider, Type = typeof(Slider))]
    public sealed class ViewModeChooserPopup : Control {
        public static readonly DependencyProperty SliderValueProperty;
        public static readonly DependencyProperty SliderTicksProperty;
        public static readonly DependencyProperty SliderMaximumProperty;
        /// <summary>
        /// RoutingStrategy.Direct means only handlers attached to the popup itself run; the events
        /// do not bubble to containers.
        /// </summary>
        public static RoutedEvent SliderInitializedEvent;
        public static RoutedEvent SliderValueChangedEvent;
        public static RoutedEvent ViewModeBarButtonClickEvent;
        const string PART_ExtraLargeIconButton = "PART_ExtraLargeIconButton";
        const string PART_LargeIconButton = "PART_LargeIconButton";
        const string PART_MediumIconButton = "PART_MediumIconButton";
        const string PART_SmallIconButton = "PART_SmallIconButton";
        const string PART_ListButton = "PART_ListButton";
        const string PART_DetailsButton = "PART_DetailsButton";
        const string PART_TilesButton = "PART_TilesButton";
        const string PART_ContentButton = "PART_ContentButton";
        const string PART_Slider = "PART_Slider";
        static ViewModeChooserPopup() {
            // OverrideDefaultStyleKey makes the control use its own default style, which must
            // contain the named parts; the three slider properties start at 0, null and 0.
            DependencyPropertyRegistrator<ViewModeChooserPopup>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.SliderValue, out SliderValueProperty, 0.0d)
                .Register(x => x.SliderTicks, out SliderTicksProperty, (DoubleCollection)null)
                .Register(x => x.SliderMaximum, out SliderMaximumProperty, 0.0d);

            SliderInitializedEvent =
                EventManager.RegisterRoutedEvent("SliderInitialized", RoutingStrategy.Direct, typeof(SliderInitializedEventHandler), typeof(ViewModeChooserPopup));
            SliderValueChangedEvent =
                EventManager.RegisterRoutedEvent("SliderValueChanged", RoutingStrategy.Direct, typeof(SliderValueChangedEventHandler), typeof(ViewModeChooserPopup));
            ViewModeBarButtonClickEvent =
                EventManager.RegisterRoutedEvent("ViewModeBarButtonClick", RoutingStrategy.Direct, typeof(ViewModeBarButtonClickEventHandler), typeof(ViewModeChooserPopup));
        }
        public double SliderValue {
            get { return (double)GetValue(SliderValueProperty); }
            set { SetValue(SliderValueProperty, value); }
        }
        public DoubleCollection SliderTicks {
            get { return (DoubleCollection)GetValue(SliderTicksProperty); }
            set { SetValue(SliderTicksProperty, value); }
        }
        public double SliderMaximum {
            get { return (double)GetValue(SliderMaximumProperty); }
            set { SetValue(SliderMaximumProperty, value); }
        }

        /// <summary>
        /// These CLR events wrap AddHandler and RemoveHandler, so handlers added here or in XAML
        /// share the same routed-event store.
        /// </summary>
        public event SliderValueChangedEventHandler SliderValueChanged { add { AddHandler(SliderValueChangedEvent, value); } remove { RemoveHandler(SliderValueChangedEvent, value); } }
        public event ViewModeBarButtonClickEventHandler ViewModeBarButtonClick { add { AddHandler(ViewModeBarButtonClickEvent, value); } remove { RemoveHandler(ViewModeBarButtonClickEvent, value); } }
        public event SliderInitializedEventHandler SliderInitialized { add { AddHandler(SliderInitializedEvent, value); } remove { RemoveHandler(SliderInitializedEvent, value); } }

        /// <summary>
        /// Set from the template; internal, so other code in the assembly can reach the slider
        /// directly.
        /// </summary>
        internal Slider Slider { get; private set; }
        /// <summary>
        /// Order follows the TemplatePart list; the popup never relies on the index, since each
        /// button reports its own ViewMode.
        /// </summary>
        private string[] ViewModeButtonsPARTNames = { PART_ExtraLargeIconButton, PART_LargeIconButton, PART_MediumIconButton, PART_SmallIconButton, PART_ListButton, PART_DetailsButton, PART_TilesButton, PART_ContentButton, };
        private IEnumerable<ViewModeBarButton> ViewModeButtons { get; set; }

        public override void OnApplyTemplate() {
            UnsubscribeEvents();
            base.OnApplyTemplate();
            Slider = GetTemplateChild(PART_Slider) as Slider;
            // The Select is lazy: every enumeration of ViewModeButtons calls GetTemplateChild
            // again and casts. The buttons that get hooked and unhooked are whatever the current
            // template holds at that moment, and a part of another type makes the cast throw.
            ViewModeButtons = ViewModeButtonsPARTNames.Select(x => (ViewModeBarButton)GetTemplateChild(x));
            SubscribeEvents();
        }
        private void SubscribeEvents() {
            // The slider and all eight buttons must exist in the template, since none is
            // null-checked here.
            Slider.SizeChanged += OnSliderSizeChanged;
            Slider.ValueChanged += OnSliderValueChanged;
            ViewModeButtons.ForEach(button => button.ItemClick += OnViewModeButtonCliked);
        }
        private void UnsubscribeEvents() {
            MayBe.Do(Slider, x => x.ValueChanged -= OnSliderValueChanged);
            ViewModeButtons.ForEach(button => MayBe.Do(button, x => x.ItemClick -= OnViewModeButtonCliked));
        }

        /// <summary>
        /// Detaches itself on the first call, so SliderInitialized fires once per hookup with the
        /// height from the first size change; for example, a slider laid out 120 pixels tall
        /// reports SliderHeight 120.
        /// </summary>
        private void OnSliderSizeChanged(object sender, SizeChangedEventArgs e) {
            Slider.SizeChanged -= OnSliderSizeChanged;
            RaiseEvent(new SliderInitializedEventArgs(this, e.NewSize.Height));
        }
        private void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Reports Slider.Value as read at event time, not the old/new pair carried in the
            // args.
            RaiseEvent(new SliderValueChangedEventArgs(this, Slider.Value));
        }

        /// <summary>
        /// The sender is the clicked ViewModeBarButton, so its ViewMode property identifies the
        /// chosen mode without a lookup by name.
        /// </summary>
        private void OnViewModeButtonCliked(object sender, RoutedEventArgs e) {
            RaiseEvent(new ViewModeBarButtonClickEventArgs(this, ((ViewModeBarButton)sender).ViewMode));
        }

        /// <summary>
        /// Each of the three nested args types passes its matching routed event to the base
        /// constructor, so raising one always targets the right event, with the popup as source.
        /// </summary>
        public class SliderInitializedEventArgs : RoutedEventArgs {
            public double SliderHeight { get; }
            public SliderInitializedEventArgs(ViewModeChooserPopup source, double sliderHeight) : base(SliderInitializedEvent, source) {
                SliderHeight = sliderHeight;
            }
        }
        public class SliderValueChangedEventArgs : RoutedEventArgs {
            public double Value { get; }
            public SliderValueChangedEventArgs(ViewModeChooserPopup source, double value) : base(SliderValueChangedEvent, source) {
                Value = value;
            }
        }
        public class ViewModeBarButtonClickEventArgs : RoutedEventArgs {
            public ViewMode ViewMode { get; }
            public ViewModeBarButtonClickEventArgs(ViewModeChooserPopup source, ViewMode viewMode) : base(ViewModeBarButtonClickEvent, source) {
                ViewMode = viewMode;
            }

        }
        /// <summary>
        /// Delegate signatures used when the events are registered and by the CLR event wrappers.
        /// </summary>
        public delegate void SliderInitializedEventHandler(object sender, SliderInitializedEventArgs e);
        public delegate void SliderValueChangedEventHandler(object sender, SliderValueChangedEventArgs e);
        public delegate void ViewModeBarButtonClickEventHandler(object sender, ViewModeBarButtonClickEventArgs e);
    }
}
