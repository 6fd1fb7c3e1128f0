/*
 * A popup that sizes itself to its placement target and its content. It sets its height to the
 * target's actual height and recomputes its minimum width from the content size through
 * AccordionPopupHelper. Resizing runs when the popup opens and whenever the ActualContent control
 * changes size, but only once a placement target is set. Each pass updates the size first, then
 * sets the sign of HorizontalOffset from the side of the target the child lies on. MinWidth goes
 * back to DefaultWidth on load and on close, so width computed during one opening does not carry
 * into the next.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Accordion.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Garsator.Accordion {
    public class AccordionPopup : Popup {
        public static readonly DependencyProperty ActualContentProperty;
        public static readonly DependencyProperty DefaultWidthProperty;
        static AccordionPopup() {
            DependencyPropertyRegistrator<AccordionPopup>.New()
                .Register(x => x.ActualContent, out ActualContentProperty, null, d => d.IsActualContentChanged)
                .Register(x => x.DefaultWidth, out DefaultWidthProperty, 0.0);
        }
        public AccordionPopup() {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }
        public FrameworkElement ActualContent {
            get { return (FrameworkElement)GetValue(ActualContentProperty); }
            set { SetValue(ActualContentProperty, value); }
        }
        public double DefaultWidth {
            get { return (double)GetValue(DefaultWidthProperty); }
            set { SetValue(DefaultWidthProperty, value); }
        }
        #region internal logic
        /// <summary>
        /// Moves the SizeChanged handler from the old content to the new one, so only the current
        /// content triggers resizing; content that is not a ContentControl is not watched.
        /// </summary>
        void IsActualContentChanged(DependencyPropertyChangedEventArgs e) {
            var oldContent = e.OldValue as ContentControl;
            var newContent = e.NewValue as ContentControl;
            if (oldContent != null) 
                oldContent.SizeChanged -= Content_SizeChanged;
            if (newContent != null) 
                newContent.SizeChanged += Content_SizeChanged;
        }
        void Content_SizeChanged(object sender, SizeChangedEventArgs e) {
            if(PlacementTarget == null) return;
            UpdateSizeAndOffset();
        }
        void UpdatePopupSize() {
            // The content size comes from where ActualContent sits inside Child and from its
            // DesiredSize, so it reflects the last measure pass.
            var popupContentSize = AccordionPopupHelper.CalculatePopupContentSize(ActualContent.TranslatePoint(new Point(0, 0), Child), ActualContent.DesiredSize);
            var targetHeight = (PlacementTarget as FrameworkElement).ActualHeight;
            MinWidth = AccordionPopupHelper.CalculatePopupMinWidth(popupContentSize, MinWidth);
            // Max and min height both equal the target height, which pins the popup to exactly
            // that height.
            MaxHeight = targetHeight;
            MinHeight = targetHeight;
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            MinWidth = DefaultWidth;
        }
        void OnUnloaded(object sender, RoutedEventArgs e) { }
        public void UpdateSizeAndOffset() {
            UpdatePopupSize();
            UpdatePopupHorizontalOffset();
        }
        protected override void OnOpened(EventArgs e) {
            base.OnOpened(e);
            if (PlacementTarget == null) return;
            UpdateSizeAndOffset();
        }
        void UpdatePopupHorizontalOffset() {
            // The magnitude of the offset is kept and only its direction changes: with an offset
            // of -8 and the child's X at 0 relative to the target, the check X >= 0 holds and the
            // offset becomes 8.
            HorizontalOffset = Child.TranslatePoint(new Point(0, 0), PlacementTarget).X >= 0 ? Math.Abs(HorizontalOffset) : -Math.Abs(HorizontalOffset);
        }
        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);
            // Resetting here drops the width computed during the last opening, so the next opening
            // starts from DefaultWidth.
            MinWidth = DefaultWidth;
        }
        #endregion
    }
}
