/*
 * Two palettes map token category keys to text colors for a light and a dark theme, and
 * CategorizedColorMap combines them. Each palette is a decorator that wraps the map it receives
 * and registers one entry per key: Roslyn-style classification names, XAML token categories, the
 * empty string, and a shared error key. CategorizedColorMap always puts the light palette in front
 * of the incoming map. If a theming map is found among the decorated maps, it asks that map to
 * build its dark variants through the dark palette.
 */
using System;
using System.Windows.Media;
using DevExpress.Garsator.CodeView.ColorMaps;

namespace DevExpress.Garsator.CodeView.Categorized {
    /// <summary>
    /// Light palette, applied to every map that passes through CategorizedColorMap.
    /// </summary>
    public class ClassificationColorMapLight : ColorFormatMapDecorator {
        public ClassificationColorMapLight(IColorFormatMap map) : base(map) {
            // The empty-string key is the name CodeExt.ClassifiedName returns for every category
            // it does not map, so these black runs are what plain code tokens get.
            RegisterTextRun(string.Empty,
                foreground: Colors.Black);
            RegisterTextRun(ClassificationTypeNames.Text,
                foreground: Colors.Black);
            RegisterTextRun(ClassificationTypeNames.Punctuation,
                foreground: Colors.Black);
            RegisterTextRun(ClassificationTypeNames.WhiteSpace,
                foreground: Colors.Black);
            RegisterTextRun(ClassificationTypeNames.Identifier,
                foreground: Colors.Black);
            RegisterTextRun(ClassificationTypeNames.Operator,
                foreground: Colors.Black);
            RegisterTextRun(ClassificationTypeNames.Comment,
                foreground: Color.FromRgb(0, 128, 0));
            RegisterTextRun(ClassificationTypeNames.Keyword,
                foreground: Color.FromRgb(0, 0, 255));
            RegisterTextRun(ClassificationTypeNames.StringLiteral,
                foreground: Color.FromRgb(163, 21, 21));
            RegisterTextRun(ClassificationTypeNames.Number,
                foreground: Colors.Black);
            // Class, struct, enum, interface and type parameter names all share RGB 43,145,175 in
            // the light palette.
            RegisterTextRun(ClassificationTypeNames.ClassName,
                foreground: Color.FromRgb(43, 145, 175));
            RegisterTextRun(ClassificationTypeNames.StructName,
                foreground: Color.FromRgb(43, 145, 175));
            RegisterTextRun(ClassificationTypeNames.EnumName,
                foreground: Color.FromRgb(43, 145, 175));
            RegisterTextRun(ClassificationTypeNames.InterfaceName,
                foreground: Color.FromRgb(43, 145, 175));
            RegisterTextRun(ClassificationTypeNames.TypeParameterName,
                foreground: Color.FromRgb(43, 145, 175));
            RegisterTextRun(ClassificationTypeNames.PreprocessorKeyword,
                foreground: Color.FromRgb(0, 0, 255));
            // XAML token categories are registered next to the C# classification names in the same
            // map, so one palette serves both kinds of document.
            RegisterTextRun(XamlTokenCategories.Delimiter,
                foreground: Color.FromRgb(0, 0, 255));
            RegisterTextRun(XamlTokenCategories.Comment,
                foreground: Color.FromRgb(0, 128, 0));
            RegisterTextRun(XamlTokenCategories.Attribute,
                foreground: Color.FromRgb(255, 0, 0));
            RegisterTextRun(XamlTokenCategories.Name,
                foreground: Color.FromRgb(163, 21, 21));
            RegisterTextRun(XamlTokenCategories.Text,
                foreground: Color.FromRgb(0, 0, 0));
            RegisterTextRun(XamlTokenCategories.AttributeValue,
                foreground: Color.FromRgb(0, 0, 255));
            RegisterTextRun(XamlTokenCategories.ProcessingInstruction,
                foreground: Color.FromRgb(128, 128, 128));
            // The error entry is keyed by the shared object rather than a string and passes
            // DefaultForeground together with red.
            RegisterTextRun(CategorizedColorMap.ErrorValidationKey, DefaultForeground, Colors.Red);
        }
    }

    /// <summary>
    /// Dark palette; it is only ever created through the factory that CategorizedColorMap hands to
    /// the theming map.
    /// </summary>
    public class ClassificationColorMapDark : ColorFormatMapDecorator {
        public ClassificationColorMapDark(IColorFormatMap map) : base(map) {
            // The empty key and the plain categories use RGB 220,220,220 here, which plays the
            // role black plays in the light palette.
            RegisterTextRun(string.Empty,
                foreground: Color.FromRgb(220, 220, 220));
            RegisterTextRun(ClassificationTypeNames.Text,
                foreground: Color.FromRgb(220, 220, 220));
            RegisterTextRun(ClassificationTypeNames.Punctuation,
                foreground: Color.FromRgb(220, 220, 220));
            RegisterTextRun(ClassificationTypeNames.WhiteSpace,
                foreground: Color.FromRgb(220, 220, 220));
            RegisterTextRun(ClassificationTypeNames.Identifier,
                foreground: Color.FromRgb(220, 220, 220));
            RegisterTextRun(ClassificationTypeNames.Operator,
                foreground: Color.FromRgb(220, 220, 220));
            RegisterTextRun(ClassificationTypeNames.Comment,
                foreground: Color.FromRgb(87, 166, 74));
            RegisterTextRun(ClassificationTypeNames.Keyword,
                foreground: Color.FromRgb(86, 156, 214));
            RegisterTextRun(ClassificationTypeNames.StringLiteral,
                foreground: Color.FromRgb(214, 157, 133));
            RegisterTextRun(ClassificationTypeNames.Number,
                foreground: Color.FromRgb(184, 215, 163));
            RegisterTextRun(ClassificationTypeNames.ClassName,
                foreground: Color.FromRgb(78, 201, 176));
            RegisterTextRun(ClassificationTypeNames.StructName,
                foreground: Color.FromRgb(78, 201, 176));
            // Unlike the light palette, enum, interface and type parameter names use RGB
            // 184,215,163 (the Number color) rather than the class and struct color.
            RegisterTextRun(ClassificationTypeNames.EnumName,
                foreground: Color.FromRgb(184, 215, 163));
            RegisterTextRun(ClassificationTypeNames.InterfaceName,
                foreground: Color.FromRgb(184, 215, 163));
            RegisterTextRun(ClassificationTypeNames.TypeParameterName,
                foreground: Color.FromRgb(184, 215, 163));
            RegisterTextRun(ClassificationTypeNames.PreprocessorKeyword,
                foreground: Color.FromRgb(155, 155, 155));
            RegisterTextRun(XamlTokenCategories.Delimiter,
                foreground: Color.FromRgb(128, 128, 128));
            RegisterTextRun(XamlTokenCategories.Comment,
                foreground: Color.FromRgb(87, 166, 74));
            RegisterTextRun(XamlTokenCategories.Attribute,
                foreground: Color.FromRgb(146, 202, 244));
            RegisterTextRun(XamlTokenCategories.Name,
                foreground: Color.FromRgb(230, 230, 230));
            RegisterTextRun(XamlTokenCategories.Text,
                foreground: Color.FromRgb(171, 171, 171));
            RegisterTextRun(XamlTokenCategories.AttributeValue,
                foreground: Color.FromRgb(200, 200, 200));
            RegisterTextRun(XamlTokenCategories.ProcessingInstruction,
                foreground: Color.FromRgb(187, 160, 140));
            // Same error key as the light palette, with RGB 216,80,80 as the red.
            RegisterTextRun(CategorizedColorMap.ErrorValidationKey, DefaultForeground, Color.FromRgb(216, 80, 80));
        }
    }

    /// <summary>
    /// Entry point that installs both palettes. Construct it around the base map; the palettes
    /// themselves need no separate setup.
    /// </summary>
    public class CategorizedColorMap : ColorFormatMapDecorator {
        /// <summary>
        /// A plain object instance cannot equal any string category name, so the error entry can
        /// never clash with a classification key. Lookups must pass this exact instance.
        /// </summary>
        public static readonly object ErrorValidationKey = new object();

        /// <summary>
        /// The light palette wraps the given map and becomes this decorator's inner map, so light
        /// colors are the default whether or not a theme is found.
        /// </summary>
        public CategorizedColorMap(IColorFormatMap map) : base(new ClassificationColorMapLight(map)) {
            IThemingFormatMap themingMap = map.GetDecorated<IThemingFormatMap>(true);
            // Dark maps are set up only when a theming map exists. The factory ignores its first
            // argument and wraps whatever map it is given in the dark palette.
            if(themingMap != null)
                themingMap.DecorateDarkMaps((n, m) => new ClassificationColorMapDark(m));
        }
    }
}
