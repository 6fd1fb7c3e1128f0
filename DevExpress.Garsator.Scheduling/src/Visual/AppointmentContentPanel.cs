/*
 * Lays out an appointment's parts: optional left and right arrows, an images block, a subject, a
 * location and a description. MeasureOverride decides which parts fit and stores their desired
 * sizes and placement flags in fields. ArrangeOverride reads those fields, so it depends on a
 * measure pass having run first. The first line holds the arrows and the subject, and it can also
 * hold the images and the location when they fit. The location can drop to a second line, and the
 * description fills the remaining height or is hidden. Parts that are set but not shown are still
 * measured and arranged at zero size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
 
namespace DevExpress.Garsator.Scheduling.Visual {
	[ContentProperty]
    public class AppointmentContentPanel : Panel {
        /// <summary>
        /// Part slots. Each non-null value is also a member of Children, and SetChild keeps the two
        /// in step.
        /// </summary>
        FrameworkElement leftArrow;
        FrameworkElement rightArrow;
        FrameworkElement intervalSubject;
        FrameworkElement location;
        FrameworkElement description;
        FrameworkElement images;
        /// <summary>
        /// Recomputed at the start of every measure from null and Visibility checks, then cleared
        /// further when a part does not fit.
        /// </summary>
        bool showLeftArrow;
        bool showRightArrow;
        bool showIntervalSubject;
        bool showLocation;
        bool showDescription;
        bool showImages;
        /// <summary>
        /// Desired sizes cached during measure. Those ending in MostDSize hold the unconstrained
        /// size (MostDesiredSize or an infinite measure), which is used to judge whether text fits.
        /// </summary>
        Size leftArrowDSize;
        Size rightArrowDSize;
        Size intervalSubjectMostDSize;
        Size intervalSubjectDSize;
        Size locationMostDSize;
        Size locationDSize;
        Size descriptionDSize;
        /// <summary>
        /// Height of the first line, taken as the tallest of the subject, the arrows and any images
        /// placed in that line. Arrows, subject and inline images are centered vertically within
        /// it.
        /// </summary>
        double firstLineDHeight;
        Size imagesInSubjectLineDSize;
        /// <summary>
        /// Set when the subject's unconstrained width exceeds the available width, which forces the
        /// location off the first line.
        /// </summary>
        bool intervalSubjectHasWrap;
        bool locationOnSecondLine;
        public FrameworkElement LeftArrow {
            get { return leftArrow; }
            set { SetChild(ref leftArrow, value, 3); }
        }
        public FrameworkElement RightArrow {
            get { return rightArrow; }
            set { SetChild(ref rightArrow, value, 3); }
        }
        public FrameworkElement IntervalSubject {
            get { return intervalSubject; }
            set { SetChild(ref intervalSubject, value, 1); }
        }
        public FrameworkElement Location {
            get { return location; }
            set { SetChild(ref location, value, 1); }
        }
        public FrameworkElement Description {
            get { return description; }
            set { SetChild(ref description, value, 1); }
        }
        public FrameworkElement Images {
            get { return images; }
            set { SetChild(ref images, value, 2); }
        }
        /// <summary>
        /// Swaps the element in a slot. The old element leaves Children and the new one joins with
        /// its z-order: arrows at 3, images at 2, text parts at 1. Assigning the same element again
        /// does nothing, and null just empties the slot.
        /// </summary>
        void SetChild(ref FrameworkElement storage, FrameworkElement value, int zIndex) {
            if(storage == value) return;
            if(storage != null) Children.Remove(storage);
            storage = value;
            if(storage != null) {
				SetZIndex(storage, zIndex);
				Children.Add(storage);
			}
		}
        /// <summary>
        /// Resets every cached size and flag so nothing from the previous pass carries into this
        /// one.
        /// </summary>
        void BeforeMeasure(Size avSize) {
            showLeftArrow = LeftArrow != null && LeftArrow.Visibility == Visibility.Visible;
            showRightArrow = RightArrow != null && RightArrow.Visibility == Visibility.Visible;
            showIntervalSubject = IntervalSubject != null && IntervalSubject.Visibility == Visibility.Visible;
            showLocation = Location != null && Location.Visibility == Visibility.Visible;
            showDescription = Description != null && Description.Visibility == Visibility.Visible;
            showImages = Images != null && Images.Visibility == Visibility.Visible;
            leftArrowDSize = new Size();
			rightArrowDSize = new Size();
			intervalSubjectMostDSize = new Size();
			intervalSubjectDSize = new Size();
			locationMostDSize = new Size();
			locationDSize = new Size();
			descriptionDSize = new Size();
			intervalSubjectHasWrap = false;
            locationOnSecondLine = false;
			firstLineDHeight = 0;
			imagesInSubjectLineDSize = new Size();
			// With 3 pixels of width or less, the arrows and text parts are switched off. Each
			// visible one is still measured at zero size, and the images flag is left as computed.
			if(avSize.Width <= 3) {
                showLeftArrow = showRightArrow = showIntervalSubject = showLocation = showDescription = false;
				if(LeftArrow != null && LeftArrow.Visibility == Visibility.Visible)
					LeftArrow.Measure(new Size());
				if(RightArrow != null && RightArrow.Visibility == Visibility.Visible)
					RightArrow.Measure(new Size());
				if(IntervalSubject != null && IntervalSubject.Visibility == Visibility.Visible)
					IntervalSubject.Measure(new Size());
				if(Location != null && Location.Visibility == Visibility.Visible)
					Location.Measure(new Size());
				if(Description != null && Description.Visibility == Visibility.Visible)
					Description.Measure(new Size());
				if(Images != null && Images.Visibility == Visibility.Visible)
					Images.Measure(new Size());
				return;
			}
			// Called on each FastTextBlock child before MostDesiredSize is read below.
			foreach(var child in Children)
				if(child is FastTextBlock tb) tb.InvalidateBeforeMeasure();
		}
        /// <summary>
        /// Clamps negative widths and heights to zero, because the subtractions below can drop
        /// below zero when parts overflow.
        /// </summary>
        void SafeMeasure(FrameworkElement child, double w, double h) {
            child.Measure(new Size(Math.Max(0, w), Math.Max(0, h)));
        }
        void SafeArrange(FrameworkElement child, Point pt, double w, double h) {
            child.Arrange(new Rect(pt, new Size(Math.Max(0, w), Math.Max(0, h))));
        }
        protected override Size MeasureOverride(Size avSize) {
            BeforeMeasure(avSize);
            double dHeight1;
			double dHeight2;
            double unusedWidth;
            // Each shown arrow gets a third of the width, raised to its MinWidth plus its
            // horizontal margins. For example, 150 wide with a MinWidth of 10 gives 50.
            if(showLeftArrow || showRightArrow) {
                var width = avSize.Width;
                if(showLeftArrow && showRightArrow) {
                    width = avSize.Width / 3;
                    SafeMeasure(LeftArrow, Math.Max(LeftArrow.MinWidth + LeftArrow.Margin.Left + LeftArrow.Margin.Right, width), avSize.Height);
                    SafeMeasure(RightArrow, Math.Max(RightArrow.MinWidth + RightArrow.Margin.Left + RightArrow.Margin.Right, width), avSize.Height);
                    leftArrowDSize = LeftArrow.DesiredSize;
					rightArrowDSize = RightArrow.DesiredSize;
                } else if(showLeftArrow) {
                    width = avSize.Width / 3;
                    SafeMeasure(LeftArrow, Math.Max(LeftArrow.MinWidth + LeftArrow.Margin.Left + LeftArrow.Margin.Right, width), avSize.Height);
                    leftArrowDSize = LeftArrow.DesiredSize;
                } else {
                    width = avSize.Width / 3;
                    SafeMeasure(RightArrow, Math.Max(RightArrow.MinWidth + RightArrow.Margin.Left + RightArrow.Margin.Right, width), avSize.Height);
                    rightArrowDSize = RightArrow.DesiredSize;
                }
            }
            dHeight1 = Math.Max(leftArrowDSize.Height, rightArrowDSize.Height);
            if(showImages) {
                if(showLeftArrow || showRightArrow) {
                    // Images join the first line when the room below the arrows is no taller than
                    // the arrows; 30 high with 16-high arrows leaves 14, so they join. Otherwise
                    // the images get the full size and are placed in the bottom-right corner
                    // during arrange.
                    if(avSize.Height - dHeight1 <= dHeight1) { 
                        SafeMeasure(Images, avSize.Width - leftArrowDSize.Width - rightArrowDSize.Width, avSize.Height);
                        imagesInSubjectLineDSize = Images.DesiredSize;
                    } else { 
                        SafeMeasure(Images, avSize.Width, avSize.Height);
                    }
                } else SafeMeasure(Images, avSize.Width, avSize.Height);
            }
            if(showIntervalSubject) {
                if(IntervalSubject is FastTextBlock)
					intervalSubjectMostDSize = ((FastTextBlock)IntervalSubject).MostDesiredSize.Value;
                else {
                    SafeMeasure(IntervalSubject, double.PositiveInfinity, double.PositiveInfinity);
					intervalSubjectMostDSize = IntervalSubject.DesiredSize;
				}
                // A subject wider than the panel wraps. A wrapping or FastTextBlock subject is
                // remeasured in the width left beside the arrows and inline images, while any
                // other subject keeps its unconstrained measure.
                if(intervalSubjectMostDSize.Width > avSize.Width)
                    intervalSubjectHasWrap = true;
                if(intervalSubjectHasWrap || IntervalSubject is FastTextBlock) 
                    SafeMeasure(IntervalSubject, avSize.Width - leftArrowDSize.Width - rightArrowDSize.Width - imagesInSubjectLineDSize.Width, avSize.Height);
                intervalSubjectDSize = IntervalSubject.DesiredSize;
            }
			firstLineDHeight = Math.Max(Math.Max(Math.Max(intervalSubjectDSize.Height, leftArrowDSize.Height), rightArrowDSize.Height), imagesInSubjectLineDSize.Height);
            if(showLocation) {
                // When the panel cannot fit a second line of first-line height, the location
                // shares the first line and takes whatever width remains after the subject.
                if(!intervalSubjectHasWrap && avSize.Height - firstLineDHeight < firstLineDHeight) {
                    SafeMeasure(Location, avSize.Width - intervalSubjectDSize.Width - leftArrowDSize.Width - rightArrowDSize.Width - imagesInSubjectLineDSize.Width, avSize.Height);
                    locationDSize = Location.DesiredSize;
                } else {
                    // The location takes a line of its own here only when there is no description
                    // and the height exceeds twice the first-line height. With a description, it
                    // tries the first line first.
                    if(!intervalSubjectHasWrap && !showDescription && avSize.Height > firstLineDHeight * 2) locationOnSecondLine = true;
                    if(!locationOnSecondLine && !intervalSubjectHasWrap) {
                        if(Location is FastTextBlock)
                            locationMostDSize = ((FastTextBlock)Location).MostDesiredSize.Value;
                        else {
                            SafeMeasure(Location, double.PositiveInfinity, double.PositiveInfinity);
                            locationMostDSize = Location.DesiredSize;
                        }
                        // The location fits beside the subject when its unconstrained width is
                        // within what the subject's unconstrained width and the arrows leave. For
                        // example, 200 wide with a 100 subject and a 60 location gives 60 <= 100.
                        if(locationMostDSize.Width <= avSize.Width - intervalSubjectMostDSize.Width - leftArrowDSize.Width - rightArrowDSize.Width) {
                            if(Location is FastTextBlock)
                                SafeMeasure(Location, avSize.Width - intervalSubjectMostDSize.Width - leftArrowDSize.Width - rightArrowDSize.Width - imagesInSubjectLineDSize.Width, avSize.Height);
                            locationDSize = Location.DesiredSize;
                        } else locationOnSecondLine = true;
                    } else locationOnSecondLine = true;
                    if(locationOnSecondLine) {
                        // On the second line, the location gets the full width and the height
                        // below the first line.
                        SafeMeasure(Location, avSize.Width, avSize.Height - firstLineDHeight);
                        locationDSize = Location.DesiredSize;
                    }
                }
            }
            if(showDescription) { 
                if(locationOnSecondLine) {
                    // The description is dropped, and measured at zero, when the height left below
                    // the first line and any second-line location is less than the subject's
                    // unconstrained height.
                    if(avSize.Height - firstLineDHeight - locationDSize.Height < intervalSubjectMostDSize.Height) {
                        showDescription = false;
                        SafeMeasure(Description, 0, 0);
                    }
                } else {
                    if(avSize.Height - firstLineDHeight < intervalSubjectMostDSize.Height) {
                        showDescription = false;
                        SafeMeasure(Description, 0, 0);
                    }
                }
            }
            if(showDescription) {
                double height;
                if(locationOnSecondLine)
                    height = avSize.Height - firstLineDHeight - locationDSize.Height;
                else height = avSize.Height - firstLineDHeight;
                SafeMeasure(Description, avSize.Width, height);
				descriptionDSize = Description.DesiredSize;
            }
			// Desired width sums the first-line parts, adds the location only when it sits on that
			// line, then widens to the description. Desired height stacks the first line, a
			// second-line location and the description.
			unusedWidth = intervalSubjectDSize.Width + leftArrowDSize.Width + rightArrowDSize.Width + imagesInSubjectLineDSize.Width;
            if(!locationOnSecondLine)
				unusedWidth += locationDSize.Width;
            else
				unusedWidth = Math.Max(unusedWidth, locationDSize.Width);
			unusedWidth = Math.Max(unusedWidth, descriptionDSize.Width);
			dHeight2 = firstLineDHeight;
            if(!locationOnSecondLine)
				dHeight2 = Math.Max(dHeight2, locationDSize.Height);
            else
				dHeight2 +=locationDSize.Height;
			dHeight2 += descriptionDSize.Height;
			return new Size(unusedWidth, dHeight2);
        }
        /// <summary>
        /// Places the children using the fields from the last measure and returns the full
        /// available size.
        /// </summary>
        protected override Size ArrangeOverride(Size avSize) {
			double height;
			double width;
			double x;
            if(showLeftArrow) {
				height = Math.Floor((firstLineDHeight - leftArrowDSize.Height) / 2);
				SafeArrange(LeftArrow, new Point(0, height), leftArrowDSize.Width, leftArrowDSize.Height);
			} else if(LeftArrow != null && LeftArrow.Visibility == Visibility.Visible) {
				SafeArrange(LeftArrow, new Point(), 0, 0);
			}
			if(showRightArrow) {
				height = Math.Floor((firstLineDHeight - rightArrowDSize.Height) / 2);
				SafeArrange(RightArrow, new Point(avSize.Width - rightArrowDSize.Width, height), rightArrowDSize.Width, rightArrowDSize.Height);
			} else if(RightArrow != null && RightArrow.Visibility == Visibility.Visible) {
				SafeArrange(RightArrow, new Point(), 0, 0);
			}
			width = avSize.Width - leftArrowDSize.Width - rightArrowDSize.Width;
			x = 0;
            // Between arrows, the first-line content is centered. At 200 wide with 20-pixel
            // arrows, 160 remains; an 80 subject and a 40 location give x = 20 + 20 = 40. Without
            // arrows, the content starts at 0.
            if(showLeftArrow || showRightArrow) {
                if(showLocation && !locationOnSecondLine)
					x = leftArrowDSize.Width + Math.Max(0, Math.Floor((width - imagesInSubjectLineDSize.Width - intervalSubjectDSize.Width - locationDSize.Width) / 2));
                else
					x = leftArrowDSize.Width + Math.Max(0, Math.Floor((width - imagesInSubjectLineDSize.Width - intervalSubjectDSize.Width) / 2));
			}
			var x2 = x;
            if(showImages) {
                // x2 advances across the first line so the images, the subject and a first-line
                // location sit one after another.
                if(imagesInSubjectLineDSize.Width > 0) {
					var y = Math.Floor((firstLineDHeight - imagesInSubjectLineDSize.Height) / 2);
					SafeArrange(Images, new Point(x2, y), Images.DesiredSize.Width, Images.DesiredSize.Height);
					x2+=Images.DesiredSize.Width;
				} else
					SafeArrange(Images, new Point(avSize.Width - Images.DesiredSize.Width, avSize.Height - Images.DesiredSize.Height), Images.DesiredSize.Width, Images.DesiredSize.Height);
			} else if(Images != null && Images.Visibility == Visibility.Visible)
				SafeArrange(Images, new Point(), 0, 0);
			if(showIntervalSubject) {
				height = Math.Floor((firstLineDHeight - intervalSubjectDSize.Height) / 2);
				SafeArrange(IntervalSubject, new Point(x2, height), intervalSubjectDSize.Width, intervalSubjectDSize.Height);
				x2 += intervalSubjectDSize.Width;
			} else if(IntervalSubject != null && IntervalSubject.Visibility == Visibility.Visible)
				SafeArrange(IntervalSubject, new Point(), 0, 0);
            if(showLocation) {
                if(!locationOnSecondLine) {
					// The offset uses the subject's height, so the location's top lines up with
					// the subject's.
					var y = Math.Floor((firstLineDHeight - intervalSubjectDSize.Height) / 2);
					SafeArrange(Location, new Point(x2, y), locationDSize.Width, locationDSize.Height);
					x2 += locationDSize.Width;
				} else
					SafeArrange(Location, new Point(0, firstLineDHeight), avSize.Width, locationDSize.Height);
			} else if(Location != null && Location.Visibility == Visibility.Visible)
				SafeArrange(Location, new Point(), 0, 0);
            if(showDescription) {
				// The description starts under the first line, and also under the location when
				// that sits on the second line.
				var y = firstLineDHeight;
                if(locationOnSecondLine)
					y += locationDSize.Height;
				SafeArrange(Description, new Point(0, y), avSize.Width, descriptionDSize.Height);
            } else if (Description != null && Description.Visibility == Visibility.Visible)
				SafeArrange(Description, new Point(), 0, 0);
			return avSize;
        }
    }
}
