/*
 * Defines the abstract base for a strip line, a FrameworkContentElement that carries appearance
 * settings and a Duration for a Gantt view. All settings are dependency properties registered in
 * the static constructor. Background and BorderBrush are shared with Control through AddOwner
 * rather than registered anew. A change of Duration calls InvalidateIntervals, which asks the
 * owning view's TimescaleController to recompute its marked time intervals.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Gantt.Native;
namespace DevExpress.Garsator.Gantt {
	public abstract class StripLineBase : FrameworkContentElement {
		/// <summary>
		/// This category name is shared by the appearance properties so that they group together in
		/// property grids.
		/// </summary>
		const string RealAppearanceCategory = "Appearance";
		public static readonly DependencyProperty BackgroundProperty;
		public static readonly DependencyProperty BorderBrushProperty;
		public static readonly DependencyProperty BorderThicknessProperty;
		public static readonly DependencyProperty DurationProperty;
		public static readonly DependencyProperty HideOnZoomProperty;
		public static readonly DependencyProperty ControlStyleProperty;
		public static readonly DependencyProperty ToolTipTemplateProperty;
		static StripLineBase() {
			// Duration defaults to TimeSpan.Zero and HideOnZoom defaults to null; Duration is the
			// only property that registers a change callback.
			var dependencyPropertyRegistrator = DependencyPropertyRegistrator<StripLineBase>.New()
				.AddOwner(d => d.Background, out BackgroundProperty, Control.BackgroundProperty, null, null)
					.Attributes(Attributes.DXDescription, Attributes.Category(RealAppearanceCategory))
				.AddOwner(d => d.BorderBrush, out BorderBrushProperty, Control.BorderBrushProperty, null, null)
					.Attributes(Attributes.DXDescription, Attributes.Category(RealAppearanceCategory))
				.Register(d => d.BorderThickness, out BorderThicknessProperty, default(Thickness))
					.Attributes(Attributes.DXDescription, Attributes.Category(RealAppearanceCategory))
				.Register(d => d.Duration, out DurationProperty, TimeSpan.Zero, 
					x => x.InvalidateIntervals(), null)
					.Attributes(Attributes.DXDescription, Attributes.Category("Options Behavior"))
				.Register(d => d.HideOnZoom, out HideOnZoomProperty, null)
					.Attributes(Attributes.DXDescription, Attributes.Category("Options Behavior"))
				.Register(d => d.ControlStyle, out ControlStyleProperty, null)
					.Attributes(Attributes.DXDescription, Attributes.Category(RealAppearanceCategory))
				.Register(d => d.ToolTipTemplate, out ToolTipTemplateProperty, null)
					.Attributes(Attributes.DXDescription, Attributes.Category(RealAppearanceCategory))
				;
		}
		internal void InvalidateIntervals() {
			// Has no effect when View() returns null, so changing Duration on an element that is
			// not attached to a view triggers no recomputation.
			this.View()?.TimescaleController.UpdateMarkedTimeIntervals();
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,Background"), 
		System.ComponentModel.Category(RealAppearanceCategory),
	   ]
		public Brush Background {
			// BackgroundProperty is the same identifier as Control.BackgroundProperty, because it
			// was obtained through AddOwner.
			get { return (Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,BorderBrush"),
		System.ComponentModel.Category(RealAppearanceCategory)
		]
		public Brush BorderBrush {
			get { return (Brush)GetValue(BorderBrushProperty); }
			set { SetValue(BorderBrushProperty, value); }
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,BorderThickness"),
		System.ComponentModel.Category(RealAppearanceCategory)
		]
		public Thickness BorderThickness {
			// Registered anew rather than shared with Control, and defaults to a zero Thickness.
			get { return (Thickness)GetValue(BorderThicknessProperty); }
			set { SetValue(BorderThicknessProperty, value); }
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,Duration"),
		System.ComponentModel.Category("Options Behavior")
		]
		public TimeSpan Duration {
			// Setting it runs InvalidateIntervals through the registered callback.
			get { return (TimeSpan)GetValue(DurationProperty); }
			set { SetValue(DurationProperty, value); }
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,HideOnZoom"),
		System.ComponentModel.Category("Options Behavior")
		]
		public TimeSpan? HideOnZoom {
			// Null by default, so a strip line can carry no zoom threshold at all, which is
			// different from a zero span.
			get { return (TimeSpan?)GetValue(HideOnZoomProperty); }
			set { SetValue(HideOnZoomProperty, value); }
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,ControlStyle"),
		System.ComponentModel.Category(RealAppearanceCategory)
		]
		public Style ControlStyle {
			get { return (Style)GetValue(ControlStyleProperty); }
			set { SetValue(ControlStyleProperty, value); }
		}
		[
		DXDescription("DevExpress.Garsator.Gantt.StripLineBase,ToolTipTemplate"),
		System.ComponentModel.Category(RealAppearanceCategory)
		]
		public DataTemplate ToolTipTemplate {
			get { return (DataTemplate)GetValue(ToolTipTemplateProperty); }
			set { SetValue(ToolTipTemplateProperty, value); }
		}
	}
}
