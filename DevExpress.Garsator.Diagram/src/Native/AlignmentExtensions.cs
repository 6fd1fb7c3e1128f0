/*
 * Translates alignment settings between the WPF enums (HorizontalAlignment, VerticalAlignment,
 * TextAlignment) and the diagram core's matching Kind enums, in both directions. Each conversion
 * is a switch that pairs members by name, so a value converted one way and back comes out
 * unchanged. Horizontal and vertical alignment also have nullable overloads that pass null through
 * and hand any real value to the non-nullable switch. Any value not named in a switch, such as an
 * integer cast to the enum, raises InvalidOperationException instead of falling back to a default.
 */
using DevExpress.Diagram.Core;
using System.Windows;
namespace DevExpress.Garsator.Diagram.Native {
    static class AlignmentExtensions {
        /// <summary>
        /// Null stays null so that "not set" survives the conversion rather than turning into a
        /// concrete alignment.
        /// </summary>
        public static HorizontalAlignmentKind? ToCoreHorizontalAlignment(this HorizontalAlignment? alignment) {
            if(alignment == null) return null;
            return ToCoreHorizontalAlignment(alignment.Value);
        }
        /// <summary>
        /// All four WPF members are covered, so only a value cast from an undefined integer reaches
        /// the default branch.
        /// </summary>
        public static HorizontalAlignmentKind ToCoreHorizontalAlignment(this HorizontalAlignment alignment) {
            switch(alignment) {
                case HorizontalAlignment.Center:
                    return HorizontalAlignmentKind.Center;
                case HorizontalAlignment.Left:
                    return HorizontalAlignmentKind.Left;
                case HorizontalAlignment.Right:
                    return HorizontalAlignmentKind.Right;
                case HorizontalAlignment.Stretch:
                    return HorizontalAlignmentKind.Stretch;
                default:
                    // Failing here, instead of returning a fallback such as Stretch, makes an
                    // unmapped value visible at the call site.
                    throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// This mirrors the platform-to-core nullable overload, so null round-trips in both
        /// directions.
        /// </summary>
        public static HorizontalAlignment? ToPlatformHorizontalAlignment(this HorizontalAlignmentKind? alignment) {
            if(alignment == null) return null;
            return ToPlatformHorizontalAlignment(alignment.Value);
        }
        /// <summary>
        /// This is the inverse of the core mapping above, so converting Left to core and back gives
        /// Left again.
        /// </summary>
        public static HorizontalAlignment ToPlatformHorizontalAlignment(this HorizontalAlignmentKind alignment) {
            switch(alignment) {
                case HorizontalAlignmentKind.Center:
                    return HorizontalAlignment.Center;
                case HorizontalAlignmentKind.Left:
                    return HorizontalAlignment.Left;
                case HorizontalAlignmentKind.Right:
                    return HorizontalAlignment.Right;
                case HorizontalAlignmentKind.Stretch:
                    return HorizontalAlignment.Stretch;
                default:
                    throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// Vertical alignment follows the same null pass-through pattern as horizontal alignment.
        /// </summary>
        public static VerticalAlignmentKind? ToCoreVerticalAlignment(this VerticalAlignment? alignment) {
            if(alignment == null) return null;
            return ToCoreVerticalAlignment(alignment.Value);
        }
        /// <summary>
        /// Vertical alignment has its own four members (Top, Center, Bottom, Stretch), each mapped
        /// to the same-named core member.
        /// </summary>
        public static VerticalAlignmentKind ToCoreVerticalAlignment(this VerticalAlignment alignment) {
            switch(alignment) {
                case VerticalAlignment.Bottom:
                    return VerticalAlignmentKind.Bottom;
                case VerticalAlignment.Center:
                    return VerticalAlignmentKind.Center;
                case VerticalAlignment.Stretch:
                    return VerticalAlignmentKind.Stretch;
                case VerticalAlignment.Top:
                    return VerticalAlignmentKind.Top;
                default:
                    throw new System.InvalidOperationException();
            }
        }
        public static VerticalAlignment? ToPlatformVerticalAlignment(this VerticalAlignmentKind? alignment) {
            if(alignment == null) return null;
            return ToPlatformVerticalAlignment(alignment.Value);
        }
        /// <summary>
        /// This is the inverse of the vertical core mapping, so every member named there
        /// round-trips.
        /// </summary>
        public static VerticalAlignment ToPlatformVerticalAlignment(this VerticalAlignmentKind alignment) {
            switch(alignment) {
                case VerticalAlignmentKind.Bottom:
                    return VerticalAlignment.Bottom;
                case VerticalAlignmentKind.Center:
                    return VerticalAlignment.Center;
                case VerticalAlignmentKind.Stretch:
                    return VerticalAlignment.Stretch;
                case VerticalAlignmentKind.Top:
                    return VerticalAlignment.Top;
                default:
                    throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// Text alignment has no nullable overload, so callers must supply a concrete value.
        /// </summary>
        public static TextAlignmentKind ToCoreTextAlignment(this TextAlignment alignment) {
            switch(alignment) {
                case TextAlignment.Center:
                    return TextAlignmentKind.Center;
                case TextAlignment.Justify:
                    return TextAlignmentKind.Justify;
                case TextAlignment.Left:
                    return TextAlignmentKind.Left;
                case TextAlignment.Right:
                    return TextAlignmentKind.Right;
                default:
                    throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// Justify is carried across just like the other three members and round-trips unchanged.
        /// </summary>
        public static TextAlignment ToPlatformTextAlignment(this TextAlignmentKind alignment) {
            switch(alignment) {
                case TextAlignmentKind.Center:
                    return TextAlignment.Center;
                case TextAlignmentKind.Justify:
                    return TextAlignment.Justify;
                case TextAlignmentKind.Left:
                    return TextAlignment.Left;
                case TextAlignmentKind.Right:
                    return TextAlignment.Right;
                default:
                    throw new System.InvalidOperationException();
            }
        }
    }
}
