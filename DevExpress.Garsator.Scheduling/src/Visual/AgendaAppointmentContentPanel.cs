/*
 * Lays out up to eight optional child elements of an agenda appointment. Status, interval, label,
 * images, subject and location run left to right on a first line, resource is pinned to the right
 * edge of that line, and description sits below it. Property setters swap elements in and out of
 * Children. MeasureOverride calls BeforeMeasure to refresh the visibility flags and clear the
 * cached sizes, then measures each shown element against the width still left. ArrangeOverride
 * places elements from the sizes and first-line height cached by the last measure pass, so it
 * depends on measure having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.Panels;
using System.Windows.Markup;

namespace DevExpress.Garsator.Scheduling.Visual {
	[ContentProperty]
	public class AgendaAppointmentContentPanel : Panel {
		/// <summary>
		/// Element slots; while non-null, each one is also held in Children through SetChild.
		/// </summary>
		FrameworkElement status, interval, label, images, subject, location, 
			description, resource;
		/// <summary>
		/// Per-pass flags set in BeforeMeasure: true only for a non-null, Visible element when the
		/// available width is above 3.
		/// </summary>
		bool showStatus, showInterval, showLabel, showImages, showSubject, 
			showLocation, showDescription, showResource;
		/// <summary>
		/// Desired sizes from the last measure pass, reused by ArrangeOverride; a hidden element
		/// keeps an empty size, so it adds no width to later offsets.
		/// </summary>
		Size statusDSize, intervalDSize, labelDSize, imagesDSize, subjectDSize, locationDSize,
			descriptionDSize, resourceDSize;
		/// <summary>
		/// Tallest first-line desired height or MinHeight, whichever is larger; it is also the top
		/// edge of Description.
		/// </summary>
		double firstLineDHeight;

		public FrameworkElement Status { get { return status; } set { SetChild(ref status, value, 0); } }
		public FrameworkElement Interval { get { return interval; } set { SetChild(ref interval, value, 0); } }
		public FrameworkElement Label { get { return label; } set { SetChild(ref label, value, 0); } }
		public FrameworkElement Images { get { return images; } set { SetChild(ref images, value, 0); } }
		public FrameworkElement Subject { get { return subject; } set { SetChild(ref subject, value, 0); } }
		public FrameworkElement Location { get { return location; } set { SetChild(ref location, value, 0); } }
		public FrameworkElement Description { get { return description; } set { SetChild(ref description, value, 0); } }
		public FrameworkElement Resource { get { return resource; } set { SetChild(ref resource, value, 0); } }
		/// <summary>
		/// Swaps the element in a slot: the old one is removed from Children and the new one is
		/// added with the given z-index. Assigning the same instance does nothing, and null only
		/// clears the slot.
		/// </summary>
		void SetChild(ref FrameworkElement storage, FrameworkElement value, int zIndex) {
			if(storage == value)
				return;
			if(storage != null)
				Children.Remove(storage);
			storage = value;
			if(storage != null) {
				SetZIndex(storage, zIndex);
				Children.Add(storage);
			}
		}
		void BeforeMeasure(Size avSize) {
			Func<FrameworkElement,bool> selector = x => x != null && x.Visibility == Visibility.Visible;
			// Measures an element with a zero size so that it still gets a measure pass while the
			// panel is too narrow to show anything.
			Action<FrameworkElement> measurer = x => { if(x != null) x.Measure(new Size()); };
			showStatus = selector(Status);
			showInterval = selector(Interval);
			showLabel = selector(Label);
			showImages = selector(Images);
			showSubject = selector(Subject);
			showLocation = selector(Location);
			showDescription = selector(Description);
			showResource = selector(Resource);
			statusDSize = new Size();
			intervalDSize = new Size();
			labelDSize = new Size();
			imagesDSize = new Size();
			subjectDSize = new Size();
			locationDSize = new Size();
			descriptionDSize = new Size();
			resourceDSize = new Size();
			firstLineDHeight = 0;
			// At a width of 3 or less every flag is cleared, so MeasureOverride returns width 0
			// and height min(MinHeight, available height), and arrange places nothing.
			if(avSize.Width <= 3) {
				showStatus = showInterval = showLabel = showImages = showSubject = 
					showLocation = showDescription = showResource = false;
				measurer(Status);
				measurer(Interval);
				measurer(Label);
				measurer(Images);
				measurer(Subject);
				measurer(Location);
				measurer(Description);
				measurer(Resource);
				return;
			}
			// Only for a normal width: FastTextBlock children get InvalidateBeforeMeasure before
			// they are measured again.
			foreach(var el in Children)
				if(el is FastTextBlock)
					((FastTextBlock)el).InvalidateBeforeMeasure();
		}
		/// <summary>
		/// Leftover widths can go negative once earlier elements have taken their space, and Size
		/// rejects negative values, so both sides are clamped to zero.
		/// </summary>
		Size SafeMeasure(FrameworkElement child, double w, double h) {
			child.Measure(new Size(Math.Max(0, w), Math.Max(0, h)));
			return child.DesiredSize;
		}
		void SafeArrange(FrameworkElement child, Point pt, double w, double h) {
			child.Arrange(new Rect(pt, new Size(Math.Max(0, w), Math.Max(0, h))));
		}
		/// <summary>
		/// Resource is measured before Subject and gets half of the width left after status,
		/// interval, label and images. Example: width 300, with status 10, interval 80, label 10
		/// and images 0, gives resource (300-100)/2 = 100; if it wants 60, subject gets 140 and
		/// location gets whatever subject leaves.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			BeforeMeasure(avSize);
			if(showStatus)
				statusDSize = SafeMeasure(Status, avSize.Width, avSize.Height);
			if(showInterval)
				intervalDSize = SafeMeasure(Interval, avSize.Width - statusDSize.Width, avSize.Height);
			if(showLabel)
				labelDSize = SafeMeasure(Label, avSize.Width - statusDSize.Width - intervalDSize.Width, avSize.Height);
			if(showImages)
				imagesDSize = SafeMeasure(Images, avSize.Width - statusDSize.Width - intervalDSize.Width - labelDSize.Width, avSize.Height);
			if(showResource)
				resourceDSize = SafeMeasure(Resource, (avSize.Width - statusDSize.Width - intervalDSize.Width - labelDSize.Width - imagesDSize.Width) / 2, avSize.Height);
			if(showSubject)
				subjectDSize = SafeMeasure(Subject, avSize.Width - statusDSize.Width - intervalDSize.Width - labelDSize.Width - imagesDSize.Width - resourceDSize.Width, avSize.Height);
			if(showLocation)
				locationDSize = SafeMeasure(Location, avSize.Width - statusDSize.Width - intervalDSize.Width - labelDSize.Width - imagesDSize.Width - subjectDSize.Width - resourceDSize.Width, avSize.Height);
			firstLineDHeight = Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(statusDSize.Height, intervalDSize.Height), labelDSize.Height), imagesDSize.Height), subjectDSize.Height), locationDSize.Height), resourceDSize.Height), MinHeight);
			// Description spans from the end of label to the right edge and gets only the height
			// below the first line, which is why it is measured after firstLineDHeight.
			if(showDescription)
				descriptionDSize = SafeMeasure(Description, avSize.Width - statusDSize.Width - intervalDSize.Width - labelDSize.Width, avSize.Height - firstLineDHeight);
			// Description's width is not added because it sits under the first line; both totals
			// are then capped at the available size.
			double w = statusDSize.Width + intervalDSize.Width + labelDSize.Width + imagesDSize.Width + subjectDSize.Width + locationDSize.Width + resourceDSize.Width;
			double h = firstLineDHeight + descriptionDSize.Height;
			if(w > avSize.Width)
				w = avSize.Width;
			if(h > avSize.Height)
				h = avSize.Height;
			return new Size(w, h);
		}
		protected override Size ArrangeOverride(Size avSize) {
			double x = 0;
			if(showStatus) {
				SafeArrange(Status, new Point(x, 0), statusDSize.Width, avSize.Height);
				x += statusDSize.Width;
			}
			if(showInterval) {
				double y = RotatablePanelBase.StretchHelper.GetScaledSize(Math.Floor((firstLineDHeight - intervalDSize.Height) / 2));
				SafeArrange(Interval, new Point(x, y), intervalDSize.Width, intervalDSize.Height);
				x += intervalDSize.Width;
			}
			if(showLabel) {
				double y = RotatablePanelBase.StretchHelper.GetScaledSize(Math.Floor((firstLineDHeight - labelDSize.Height) / 2));
				SafeArrange(Label, new Point(x, y), labelDSize.Width, labelDSize.Height);
				x += labelDSize.Width;
			}
			if(showImages) {
				double y = RotatablePanelBase.StretchHelper.GetScaledSize(Math.Floor((firstLineDHeight - imagesDSize.Height) / 2));
				SafeArrange(Images, new Point(x, y), imagesDSize.Width, imagesDSize.Height);
				x += imagesDSize.Width;
			}
			if(showSubject) {
				double y = RotatablePanelBase.StretchHelper.GetScaledSize(Math.Floor((firstLineDHeight - subjectDSize.Height) / 2));
				SafeArrange(Subject, new Point(x, y), subjectDSize.Width, subjectDSize.Height);
				x += subjectDSize.Width;
			}
			if(showLocation) {
				double y = RotatablePanelBase.StretchHelper.GetScaledSize(Math.Floor((firstLineDHeight - locationDSize.Height) / 2));
				SafeArrange(Location, new Point(x, y), locationDSize.Width, locationDSize.Height);
				x += locationDSize.Width;
			}
			if(showResource) {
				double y = RotatablePanelBase.StretchHelper.GetScaledSize(Math.Floor((firstLineDHeight - resourceDSize.Height) / 2));
				// Resource is placed from the right edge rather than at x, so there can be a gap
				// between location and resource.
				SafeArrange(Resource, new Point(avSize.Width - resourceDSize.Width, y), resourceDSize.Width, resourceDSize.Height);
			}
			if(showDescription) {
				// Lines up with the start of Images, directly after status, interval and label.
				double x2 = statusDSize.Width + intervalDSize.Width + labelDSize.Width;
				double y = firstLineDHeight;
				SafeArrange(Description, new Point(x2, y), descriptionDSize.Width, descriptionDSize.Height);
			}
			return avSize;
		}
	}
}
