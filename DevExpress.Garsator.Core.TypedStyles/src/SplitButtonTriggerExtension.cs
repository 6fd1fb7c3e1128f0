/*
 * Mirrors SplitButtonStyle's six value properties for a DropDownButtonBaseTriggerExtension. Each
 * is read with GetValue, keyed by a SplitButton dependency property and typeof(SplitButton), and
 * written with SetValue. There are no _Source properties and no GetTargetType override, so only
 * literal brushes, thicknesses and corner radii are set through this class.
 */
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
    public class SplitButtonTriggerExtension : DropDownButtonBaseTriggerExtension
    {
        /// <summary>
        /// The three Brush properties here can hold null, because Brush is a reference type.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBackground")]
        public Brush ArrowBackground {
            get { return GetValue<Brush>(SplitButton.ArrowBackgroundProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowBackgroundProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBorderBrush")]
        public Brush ArrowBorderBrush {
            get { return GetValue<Brush>(SplitButton.ArrowBorderBrushProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowBorderBrushProperty, value); }
        }
        /// <summary>
        /// ArrowBorderThickness and SeparatorThickness are Thickness structs, so their getters
        /// return a Thickness and never null.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowBorderThickness")]
        public Thickness ArrowBorderThickness {
            get { return GetValue<Thickness>(SplitButton.ArrowBorderThicknessProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowBorderThicknessProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "ArrowCornerRadius")]
        public CornerRadius ArrowCornerRadius {
            get { return GetValue<CornerRadius>(SplitButton.ArrowCornerRadiusProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.ArrowCornerRadiusProperty, value); }
        }
        [DXTypedStyleDescription(typeof(SplitButton), "SeparatorBorderBrush")]
        public Brush SeparatorBorderBrush {
            get { return GetValue<Brush>(SplitButton.SeparatorBorderBrushProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.SeparatorBorderBrushProperty, value); }
        }
        /// <summary>
        /// Same attribute and dependency property as SplitButtonStyle.SeparatorThickness, so the
        /// two classes describe and address this property identically.
        /// </summary>
        [DXTypedStyleDescription(typeof(SplitButton), "SeparatorThickness")]
        public Thickness SeparatorThickness {
            get { return GetValue<Thickness>(SplitButton.SeparatorThicknessProperty, typeof(SplitButton)); }
            set { SetValue(SplitButton.SeparatorThicknessProperty, value); }
        }
    }
}
#pragma warning restore 1591
