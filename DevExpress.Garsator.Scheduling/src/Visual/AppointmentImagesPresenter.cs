/*
 * Shows up to three small status icons for an appointment (reminder, recurring, changed
 * occurrence) plus an optional templated element, laid out right to left along the bottom edge.
 * Appointment data arrives through the view-model binder, and display settings arrive through the
 * appointment control callbacks. Both write into private fields and then call Update, which
 * recomputes each icon's source and visibility from all of those fields together. Sources set by a
 * subclass take precedence over the control's sources. The panel collapses itself when nothing is
 * left to show, and it paints the control's actual background behind its children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public class AppointmentImagesPresenter : RotatablePanelBase, INotifyDependencyPropertyChanged
    {
        readonly AppointmentViewModelProvider<AppointmentImagesPresenter> vmProvider;
        readonly AppointmentControlProvider<AppointmentImagesPresenter> acProvider;

        /// <summary>
        /// These fields are cached inputs for Update: the apt fields come from the appointment, the
        /// ac fields from the appointment control, and the custom fields from subclass setters.
        /// </summary>
        AppointmentType aptType;
        bool aptHasReminder;
        bool acShowRecurrenceImage;
        bool acShowReminderImage;
        ImageSource acReminderImageSource;
        ImageSource acRecurrenceImageSource;
        ImageSource acChangedRecurrenceImageSource;
        ImageSource customReminderImageSource;
        ImageSource customRecurrenceImageSource;
        ImageSource customChangedRecurrenceImageSource;
        Brush acActualBackground;

        Image ReminderImage { get; set; }
        Image RecurrenceImage { get; set; }
        Image ChangedRecurrenceImage { get; set; }
        FrameworkElement ImageBox { get; set; }

        public AppointmentImagesPresenter()
        {
            // The images are created before the providers because the binding callbacks call
            // Update, and Update dereferences ReminderImage, RecurrenceImage and
            // ChangedRecurrenceImage.
            CreateImages();

            vmProvider = new AppointmentViewModelProvider<AppointmentImagesPresenter>(this, binder => binder
                .BindOneWay(SR.AppointmentViewModel.Appointment, "Type", (x, v) =>
                {
                    aptType = (AppointmentType)v;
                    Update();
                }, AppointmentType.Normal)
                .BindOneWay(SR.AppointmentViewModel.Appointment, "Reminder", (x, v) =>
                {
                    // Only the presence of a reminder is kept; any non-null Reminder value counts.
                    aptHasReminder = v != null;
                    Update();
                }, false)
            );

            acProvider = new AppointmentControlProvider<AppointmentImagesPresenter>(this, x =>
            {
                // Both the icon settings and the image box are reread from the control here, so
                // every piece of state taken from a previous control is replaced.
                Update(x);
                UpdateImageBox(x);
            }, (x, e) =>
            {
                // Icon-related properties only refresh the icons, and only a template change
                // rebuilds the image box, so an icon update never recreates the templated element.
                if (e.Property == AppointmentControlBase.ActualShowRecurrenceImageProperty
                    || e.Property == AppointmentControlBase.ActualShowReminderImageProperty
                    || e.Property == AppointmentControlBase.ReminderImageSourceProperty
                    || e.Property == AppointmentControlBase.RecurrenceImageSourceProperty
                    || e.Property == AppointmentControlBase.ChangedRecurrenceImageSourceProperty
                    || e.Property == AppointmentControl.ActualBackgroundProperty)
                {
                    Update(x);
                }
                else if (e.Property == AppointmentControl.ImageBoxTemplateProperty)
                {
                    UpdateImageBox(x);
                }
            });
        }

        public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Every dependency property change is forwarded to DependencyPropertyChanged
            // subscribers before the foreground check.
            if (DependencyPropertyChanged != null)
                DependencyPropertyChanged(this, e);
            // TextBlock.Foreground is watched so that the icons are recolored to match the text.
            if (e.Property == TextBlock.ForegroundProperty)
                OnForegroundChanged();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The brush is the control's ActualBackground, cached in Update(ac), and it fills the
            // whole render size. It stays null, and nothing is drawn, until an AppointmentControl
            // has been seen.
            if(acActualBackground != null)
                drawingContext.DrawRectangle(acActualBackground, null, new Rect(RenderSize));
            base.OnRender(drawingContext);
        }

        protected override Size MeasureOverrideCore(Size avSize)
        {
            double width = 0;
            double height = 0;
            // Visible children sit side by side, so their widths add up and the tallest one sets
            // the height; icons of 16x16 and 16x20 give 32x20. Collapsed children take no space.
            foreach (FrameworkElement child in Children)
                if (child.Visibility != Visibility.Collapsed)
                {
                    MeasureChild(child, avSize);
                    Size size = GetDesiredSize(child, false);
                    width += size.Width;
                    height = Math.Max(height, size.Height);
                }
            return new Size(width, height);
        }

        protected override Rect ArrangeOverrideCore(Rect avRect)
        {
            // Children are placed from the last one backwards, each to the left of the one before
            // and aligned to the bottom. With avRect.Right 100, Bottom 20 and a last child of
            // 10x12, that child lands at (90, 8), and a 16x16 icon before it lands at (74, 4).
            double diff = avRect.Right;
            double bottom = avRect.Bottom;
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                FrameworkElement child = (FrameworkElement)Children[i];
                if (child.Visibility != Visibility.Collapsed)
                {
                    Size size = GetDesiredSize(child, false);
                    diff -= size.Width;
                    bottom = avRect.Bottom - size.Height;
                    ArrangeChild(child, new Rect(new Point(diff, bottom), size));
                }
            }
            // The full slot is returned whatever width the children used.
            return avRect;
        }

        /// <summary>
        /// A non-null custom source overrides the control's image, and passing null falls back to
        /// the control's source again; the two setters below follow the same rule.
        /// </summary>
        protected void SetCustomReminderImageSource(ImageSource source)
        {
            customReminderImageSource = source;
            Update();
        }

        protected void SetCustomRecurrenceImageSource(ImageSource source)
        {
            customRecurrenceImageSource = source;
            Update();
        }

        protected void SetCustomChangedRecurrenceImageSource(ImageSource source)
        {
            customChangedRecurrenceImageSource = source;
            Update();
        }

        void Update(AppointmentControlBase ac)
        {
            acShowRecurrenceImage = ac.ActualShowRecurrenceImage;
            acShowReminderImage = ac.ActualShowReminderImage;
            acReminderImageSource = ac.ReminderImageSource;
            acRecurrenceImageSource = ac.RecurrenceImageSource;
            acChangedRecurrenceImageSource = ac.ChangedRecurrenceImageSource;
            // Only AppointmentControl has ActualBackground, so for other control types the
            // previously cached background is kept.
            if (ac is AppointmentControl)
                acActualBackground = ((AppointmentControl) ac).ActualBackground;
            Update();

            // Measure is invalidated because icon visibility changes the desired size. The visual
            // is invalidated because OnRender reads acActualBackground, a plain field whose change
            // would not otherwise cause a repaint.
            InvalidateMeasure();
            InvalidateVisual();
        }

        void Update()
        {
            // The ?? operator makes each custom source win over the matching control source.
            var reminderImageSource = customReminderImageSource ?? acReminderImageSource;
            var recurrenceImageSource = customRecurrenceImageSource ?? acRecurrenceImageSource;
            var changedRecurrenceImageSource = customChangedRecurrenceImageSource
                                               ?? acChangedRecurrenceImageSource;

            // The reminder icon needs all three at once: a source, a non-null Reminder on the
            // appointment, and ActualShowReminderImage.
            Visibility reminderImageVisibility =
                    (reminderImageSource != null && aptHasReminder && acShowReminderImage)
                    ? Visibility.Visible : Visibility.Collapsed;

            // A pattern or an occurrence shows the recurrence icon only when a source is set and
            // ActualShowRecurrenceImage allows it.
            Visibility recurrenceImageVisibility =
                    (recurrenceImageSource != null && acShowRecurrenceImage
                   && (aptType == AppointmentType.Pattern || aptType == AppointmentType.Occurrence))
                    ? Visibility.Visible : Visibility.Collapsed;

            // This icon appears only for ChangedOccurrence and is gated by the same
            // ActualShowRecurrenceImage flag. Because the appointment types required by the two
            // recurrence icons differ, at most one of them is visible.
            Visibility changedRecurrenceImageVisibility =
                    (changedRecurrenceImageSource != null && aptType == AppointmentType.ChangedOccurrence
                     && acShowRecurrenceImage)
                    ? Visibility.Visible : Visibility.Collapsed;

            ReminderImage.Visibility = reminderImageVisibility;
            RecurrenceImage.Visibility = recurrenceImageVisibility;
            ChangedRecurrenceImage.Visibility = changedRecurrenceImageVisibility;

            ReminderImage.Source = reminderImageSource;
            RecurrenceImage.Source = recurrenceImageSource;
            ChangedRecurrenceImage.Source = changedRecurrenceImageSource;

            // This runs after every recalculation so that the panel's own visibility follows its
            // icons.
            UpdateVisibility();
        }

        void UpdateImageBox(AppointmentControlBase ac)
        {
            // The old element is removed first so that repeated template changes do not stack
            // elements in Children.
            if(ImageBox != null)
                Children.Remove(ImageBox);

            if(ac is AppointmentControl && ((AppointmentControl)ac).ImageBoxTemplate != null)
            {
                // The template root must be a FrameworkElement, or the cast throws. It is added
                // after the images, so ArrangeOverrideCore places it rightmost.
                ImageBox = (FrameworkElement)((AppointmentControl)ac).ImageBoxTemplate.LoadContent();
                if(ImageBox != null) 
                    Children.Add(ImageBox);
            }

            UpdateVisibility();
        }

        void UpdateVisibility()
        {
            // The panel collapses only when all three icons are collapsed and no image box is
            // held. A held image box keeps the panel visible whatever its own visibility is.
            if (ReminderImage.Visibility == Visibility.Collapsed
                && RecurrenceImage.Visibility == Visibility.Collapsed
                && ChangedRecurrenceImage.Visibility == Visibility.Collapsed
                && ImageBox == null)
                Visibility = Visibility.Collapsed;
            else Visibility = Visibility.Visible;
        }

        void OnForegroundChanged()
        {
            Brush foreground = TextBlock.GetForeground(this);
            // Black is the fallback when the foreground is not a SolidColorBrush, such as a
            // gradient or no brush at all.
            var color = System.Windows.Media.Colors.Black;
            if (foreground is System.Windows.Media.SolidColorBrush)
                color = ((System.Windows.Media.SolidColorBrush) foreground).Color;
            ImageColorizer.SetColor(ReminderImage, color);
            ImageColorizer.SetColor(RecurrenceImage, color);
            ImageColorizer.SetColor(ChangedRecurrenceImage, color);
        }

        void CreateImages()
        {
            // Each icon is 16x16 with Stretch.None and starts collapsed until Update decides
            // otherwise.
            ReminderImage = new Image()
            {
                Width = 16,
                Height = 16,
                Stretch = Stretch.None,
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(0, 0, -2, -1)
            };

            RecurrenceImage = new Image()
            {
                Width = 16,
                Height = 16,
                Stretch = Stretch.None,
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(0, 0, -1, 0)
            };

            ChangedRecurrenceImage = new Image()
            {
                Width = 16,
                Height = 16,
                Stretch = Stretch.None,
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(0, 0, -1, 0)
            };

            // Nearest-neighbor scaling keeps the icon pixels from being smoothed.
            System.Windows.Media.RenderOptions.SetBitmapScalingMode(ReminderImage, System.Windows.Media.BitmapScalingMode.NearestNeighbor);
            System.Windows.Media.RenderOptions.SetBitmapScalingMode(RecurrenceImage, System.Windows.Media.BitmapScalingMode.NearestNeighbor);
            System.Windows.Media.RenderOptions.SetBitmapScalingMode(ChangedRecurrenceImage, System.Windows.Media.BitmapScalingMode.NearestNeighbor);

            // Colorizing is enabled once here, and OnForegroundChanged later supplies the color.
            ImageColorizer.SetIsEnabled(ReminderImage, true);
            ImageColorizer.SetIsEnabled(RecurrenceImage, true);
            ImageColorizer.SetIsEnabled(ChangedRecurrenceImage, true);

            // The order in which children are added matters: ArrangeOverrideCore puts the last
            // child rightmost, so the reminder icon sits to the right of the recurrence icons.
            Children.Add(RecurrenceImage);
            Children.Add(ChangedRecurrenceImage);
            Children.Add(ReminderImage);
        }
    }
}
