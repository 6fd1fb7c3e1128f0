/*
 * Gives a DropDownButtonBaseStyle typed access to SplitButton's dependency properties whose names
 * refer to an arrow and a separator: brushes, thicknesses and a corner radius. Each value property
 * reads through GetValue with a SplitButton dependency property and type, and writes through
 * SetValue. Each _Source twin stores a MarkupExtension for the same dependency property via
 * GetSource_ and SetSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using DevExpress.Garsator.TypedStyles;
using DevExpress.Garsator.Bars;
using System.Windows.Media;
using System.Windows.Markup;
#pragma warning disable 1591
namespace DevExpress.Garsator.Core.TypedStyles
{
    public class SplitButtonStyle : DropDownButtonBaseStyle
    {
        /// <summary>
        /// Returns SplitButton, the type named in every attribute and GetValue call below. If this
        /// changed, the members here would still address SplitButton's dependency properties.
        /// </summary>
        protected override Type GetTargetType() {
            return typeof(SplitButton);
        }
        /// <summary>
        /// Brush is a reference type, so ArrowBackground, ArrowBorderBrush and SeparatorBorderBrush
        /// can carry null, unlike the struct-valued Thickness and CornerRadius properties.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBackground")]
        public Brush ArrowBackground {
            get { return GetValue<Brush>(SplitButton.ArrowBackgroundProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowBackgroundProperty, value); }
        }
        /// <summary>
        /// Takes a MarkupExtension rather than a Brush and uses the same ArrowBackgroundProperty
        /// key as ArrowBackground.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBackground")]
        public MarkupExtension ArrowBackground_Source {
            get { return GetSource_(SplitButton.ArrowBackgroundProperty); }
            set { SetSource(SplitButton.ArrowBackgroundProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBorderBrush")]
        public Brush ArrowBorderBrush {
            get { return GetValue<Brush>(SplitButton.ArrowBorderBrushProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowBorderBrushProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBorderBrush")]
        public MarkupExtension ArrowBorderBrush_Source {
            get { return GetSource_(SplitButton.ArrowBorderBrushProperty); }
            set { SetSource(SplitButton.ArrowBorderBrushProperty, value); }
        }
        /// <summary>
        /// Thickness is a struct, so the getters of ArrowBorderThickness and SeparatorThickness
        /// return a Thickness value and cannot return null.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBorderThickness")]
        public Thickness ArrowBorderThickness {
            get { return GetValue<Thickness>(SplitButton.ArrowBorderThicknessProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowBorderThicknessProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBorderThickness")]
        public MarkupExtension ArrowBorderThickness_Source {
            get { return GetSource_(SplitButton.ArrowBorderThicknessProperty); }
            set { SetSource(SplitButton.ArrowBorderThicknessProperty, value); }
        }
        /// <summary>
        /// Separate from SimpleButtonStyle's CornerRadius, this property is keyed by
        /// SplitButton.ArrowCornerRadiusProperty.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowCornerRadius")]
        public CornerRadius ArrowCornerRadius {
            get { return GetValue<CornerRadius>(SplitButton.ArrowCornerRadiusProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowCornerRadiusProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowCornerRadius")]
        public MarkupExtension ArrowCornerRadius_Source {
            get { return GetSource_(SplitButton.ArrowCornerRadiusProperty); }
            set { SetSource(SplitButton.ArrowCornerRadiusProperty, value); }
        }
        /// <summary>
        /// SeparatorBorderBrush and SeparatorThickness follow the same value and _Source pattern as
        /// the arrow properties above.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "SeparatorBorderBrush")]
        public Brush SeparatorBorderBrush {
            get { return GetValue<Brush>(SplitButton.SeparatorBorderBrushProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.SeparatorBorderBrushProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "SeparatorBorderBrush")]
        public MarkupExtension SeparatorBorderBrush_Source {
            get { return GetSource_(SplitButton.SeparatorBorderBrushProperty); }
            set { SetSource(SplitButton.SeparatorBorderBrushProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "SeparatorThickness")]
        public Thickness SeparatorThickness {
            get { return GetValue<Thickness>(SplitButton.SeparatorThicknessProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.SeparatorThicknessProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "SeparatorThickness")]
        public MarkupExtension SeparatorThickness_Source {
            get { return GetSource_(SplitButton.SeparatorThicknessProperty); }
            set { SetSource(SplitButton.SeparatorThicknessProperty, value); }
        }
    }
}
#pragma warning restore 1591
