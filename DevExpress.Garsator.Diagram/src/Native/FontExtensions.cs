/*
 * Converts font and text-decoration settings between WPF types and the diagram core's Kind enums
 * and FontFamilyInfo. Decorations are treated as flags: a WPF collection is folded into one flag
 * value, and a flag value is expanded back into a frozen collection, or null when no flag is set.
 * Stretch, style and weight are WPF structs, so the core conversions compare them by value in a
 * fixed order. Because several WPF names share a value, that order decides which core member comes
 * back. Values outside the listed ones throw InvalidOperationException, while null font families
 * and decoration collections pass through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram.Native {
    static class FontExtensions {
        /// <summary>
        /// Both a null collection and an empty one give None. Each entry's location is ORed into
        /// the result, so a collection holding both an underline and a strikethrough yields
        /// Underline | Strikethrough.
        /// </summary>
        public static TextDecorationKind ToCoreTextDecoration(this TextDecorationCollection decoration) {
            if(decoration == null) return TextDecorationKind.None;
            return decoration.Aggregate(TextDecorationKind.None, (acc, x) => acc | x.Location.ToCoreTextDecoration());
        }
        /// <summary>
        /// Only the location of a decoration is kept; its pen, offset and unit are dropped, so
        /// those details do not survive a round trip.
        /// </summary>
        static TextDecorationKind ToCoreTextDecoration(this TextDecorationLocation location) {
            switch(location) {
                case TextDecorationLocation.Underline: return TextDecorationKind.Underline;
                case TextDecorationLocation.Baseline: return TextDecorationKind.Baseline;
                case TextDecorationLocation.OverLine: return TextDecorationKind.OverLine;
                case TextDecorationLocation.Strikethrough: return TextDecorationKind.Strikethrough;
                default: throw new System.InvalidOperationException();
            }
        }
        public static TextDecorationCollection ToPlatformTextDecoration(this TextDecorationKind decoration) {
            // Each set flag supplies one of WPF's built-in TextDecorations collections, and
            // SelectMany flattens them into a single new collection. For Underline |
            // Strikethrough, this gives the strikethrough entry followed by the underline entry.
            var ret = new TextDecorationCollection(ToPlatformTextDecorationCore(decoration).SelectMany(x => x));
            // With no flags set, the result is null rather than an empty collection, which matches
            // the null input accepted by ToCoreTextDecoration.
            if(ret.Count == 0) return null;
            // Freezing makes the collection read-only and lets it be shared across threads, as WPF
            // allows for frozen Freezables.
            ret.Freeze();
            return ret;
        }
        /// <summary>
        /// Each flag is tested on its own, so any combination yields one collection per set flag.
        /// The order of the tests sets the order of the entries.
        /// </summary>
        static IEnumerable<TextDecorationCollection> ToPlatformTextDecorationCore(this TextDecorationKind thickness) {
            if((thickness & TextDecorationKind.Baseline) == TextDecorationKind.Baseline) yield return TextDecorations.Baseline;
            if((thickness & TextDecorationKind.OverLine) == TextDecorationKind.OverLine) yield return TextDecorations.OverLine;
            if((thickness & TextDecorationKind.Strikethrough) == TextDecorationKind.Strikethrough) yield return TextDecorations.Strikethrough;
            if((thickness & TextDecorationKind.Underline) == TextDecorationKind.Underline) yield return TextDecorations.Underline;
        }
        /// <summary>
        /// In WPF, Medium and Normal stretch have the same value, so Normal matches first and this
        /// method never returns Medium. A stretch outside the nine named values throws.
        /// </summary>
        public static FontStretchKind ToCoreFontStretch(this FontStretch value) {
            if(value == FontStretches.Normal) return FontStretchKind.Normal;
            if(value == FontStretches.Condensed) return FontStretchKind.Condensed;
            if(value == FontStretches.Expanded) return FontStretchKind.Expanded;
            if(value == FontStretches.ExtraCondensed) return FontStretchKind.ExtraCondensed;
            if(value == FontStretches.ExtraExpanded) return FontStretchKind.ExtraExpanded;
            if(value == FontStretches.Medium) return FontStretchKind.Medium;
            if(value == FontStretches.SemiCondensed) return FontStretchKind.SemiCondensed;
            if(value == FontStretches.SemiExpanded) return FontStretchKind.SemiExpanded;
            if(value == FontStretches.UltraCondensed) return FontStretchKind.UltraCondensed;
            if(value == FontStretches.UltraExpanded) return FontStretchKind.UltraExpanded;
            throw new System.InvalidOperationException();
        }
        public static FontStretch ToPlatformFontStretch(this FontStretchKind value) {
            switch(value) {
                case FontStretchKind.Normal: return FontStretches.Normal;
                case FontStretchKind.Condensed: return FontStretches.Condensed;
                case FontStretchKind.Expanded: return FontStretches.Expanded;
                case FontStretchKind.ExtraCondensed: return FontStretches.ExtraCondensed;
                case FontStretchKind.ExtraExpanded: return FontStretches.ExtraExpanded;
                case FontStretchKind.Medium: return FontStretches.Medium;
                case FontStretchKind.SemiCondensed: return FontStretches.SemiCondensed;
                case FontStretchKind.SemiExpanded: return FontStretches.SemiExpanded;
                case FontStretchKind.UltraCondensed: return FontStretches.UltraCondensed;
                case FontStretchKind.UltraExpanded: return FontStretches.UltraExpanded;
                default: throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// These are the only three WPF font styles, so an exception here needs a style built
        /// outside the FontStyles set.
        /// </summary>
        public static FontStyleKind ToCoreFontStyle(this FontStyle value) {
            if(value == FontStyles.Normal) return FontStyleKind.Normal;
            if(value == FontStyles.Italic) return FontStyleKind.Italic;
            if(value == FontStyles.Oblique) return FontStyleKind.Oblique;
            throw new System.InvalidOperationException();
        }
        public static FontStyle ToPlatformFontStyle(this FontStyleKind value) {
            switch(value) {
                case FontStyleKind.Normal: return FontStyles.Normal;
                case FontStyleKind.Italic: return FontStyles.Italic;
                case FontStyleKind.Oblique: return FontStyles.Oblique;
                default: throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// Several WPF weights share a numeric value (Normal/Regular 400, DemiBold/SemiBold 600,
        /// ExtraBold/UltraBold 800, Black/Heavy 900, ExtraLight/UltraLight 200,
        /// ExtraBlack/UltraBlack 950), and the first check wins. For example, FontWeights.Heavy
        /// returns Black, and Regular returns Normal. A weight with any other number, such as 450,
        /// throws.
        /// </summary>
        public static FontWeightKind ToCoreFontWeight(this FontWeight value) {
            if(value == FontWeights.Normal) return FontWeightKind.Normal;
            if(value == FontWeights.Bold) return FontWeightKind.Bold;
            if(value == FontWeights.Black) return FontWeightKind.Black;
            if(value == FontWeights.DemiBold) return FontWeightKind.DemiBold;
            if(value == FontWeights.ExtraBlack) return FontWeightKind.ExtraBlack;
            if(value == FontWeights.ExtraBold) return FontWeightKind.ExtraBold;
            if(value == FontWeights.ExtraLight) return FontWeightKind.ExtraLight;
            if(value == FontWeights.Heavy) return FontWeightKind.Heavy;
            if(value == FontWeights.Light) return FontWeightKind.Light;
            if(value == FontWeights.Medium) return FontWeightKind.Medium;
            if(value == FontWeights.Regular) return FontWeightKind.Regular;
            if(value == FontWeights.SemiBold) return FontWeightKind.SemiBold;
            if(value == FontWeights.Thin) return FontWeightKind.Thin;
            if(value == FontWeights.UltraBlack) return FontWeightKind.UltraBlack;
            if(value == FontWeights.UltraBold) return FontWeightKind.UltraBold;
            if(value == FontWeights.UltraLight) return FontWeightKind.UltraLight;
            throw new System.InvalidOperationException();
        }
        /// <summary>
        /// Every core member maps to the WPF weight of the same name. Converting back to core can
        /// still give a different name with the same value, such as Regular becoming Normal.
        /// </summary>
        public static FontWeight ToPlatformFontWeight(this FontWeightKind value) {
            switch(value) {
                case FontWeightKind.Normal: return FontWeights.Normal;
                case FontWeightKind.Bold: return FontWeights.Bold;
                case FontWeightKind.Black: return FontWeights.Black;
                case FontWeightKind.DemiBold: return FontWeights.DemiBold;
                case FontWeightKind.ExtraBlack: return FontWeights.ExtraBlack;
                case FontWeightKind.ExtraBold: return FontWeights.ExtraBold;
                case FontWeightKind.ExtraLight: return FontWeights.ExtraLight;
                case FontWeightKind.Heavy: return FontWeights.Heavy;
                case FontWeightKind.Light: return FontWeights.Light;
                case FontWeightKind.Medium: return FontWeights.Medium;
                case FontWeightKind.Regular: return FontWeights.Regular;
                case FontWeightKind.SemiBold: return FontWeights.SemiBold;
                case FontWeightKind.Thin: return FontWeights.Thin;
                case FontWeightKind.UltraBlack: return FontWeights.UltraBlack;
                case FontWeightKind.UltraBold: return FontWeights.UltraBold;
                case FontWeightKind.UltraLight: return FontWeights.UltraLight;
                default: throw new System.InvalidOperationException();
            }
        }
        /// <summary>
        /// Only the family name is carried over: a null info gives null, and otherwise a new WPF
        /// FontFamily is built from that name.
        /// </summary>
        public static System.Windows.Media.FontFamily ToPlatformFontFamily(this FontFamilyInfo value) {
            if(value == null) return null;
            return new System.Windows.Media.FontFamily(value.Name);
        }
        /// <summary>
        /// Source holds the string the WPF family was built from, and it becomes the core name,
        /// which pairs with ToPlatformFontFamily.
        /// </summary>
        public static FontFamilyInfo ToCoreFontFamily(this System.Windows.Media.FontFamily value) {
            if(value == null) return null;
            return new FontFamilyInfo(value.Source);
        }
    }
}
