namespace DevExpress.Garsator.Scheduling.Visual {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.TextFormatting;
    using DevExpress.Utils;
    using DevExpress.Garsator.Scheduling.Panels;

    class FastTextBlockRenderer {
        IStrategy strategy;
        FlowDirection flowDirection;
        FastTextBlockRenderMode actualMode;

        public Size Invalidate(Brush foreground, string text, bool wordWrap, double fontSize,
                FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, FlowDirection flowDirection) {
            this.flowDirection = flowDirection;
            var actualMode = GetActualMode(flowDirection, text);
            if(this.actualMode != actualMode || strategy == null) {
                this.actualMode = actualMode;
                this.strategy = CreateStrategy();
            }

            var result = strategy.Invalidate(foreground, text, wordWrap, fontSize, fontFamily, fontStyle, fontWeight, fontStretch,
                this.flowDirection == FlowDirection.RightToLeft);


            result = RotatablePanelBase.StretchHelper.GetScaledSize(result);
            return result;
        }
        public Size Measure(Size avSize) {
            return strategy.Measure(avSize);
        }
        public void Render(DrawingContext context, Point pt, Size size) {
            strategy.Render(context, pt, size);
        }

        IStrategy CreateStrategy() {
            if(actualMode == FastTextBlockRenderMode.FormattedText)
                return new FormattedTextStrategy();
            return new GlyphRunStrategy();
        }
        static bool CheckText(string text) {
            if(string.IsNullOrEmpty(text))
                return true;
            if(text.Length > ushort.MaxValue)
                return false;
            foreach(var c in text) {
                if(c < '\x20' || c >= '\x7F') {
                    if(c < '\x0410' || c >= '\x0450')
                        return false;
                }
            }
            return true;
        }
        static FastTextBlockRenderMode GetActualMode(FlowDirection flowDirection, string text) {
            if(FastTextBlock.RenderMode == FastTextBlockRenderMode.FormattedText) {
                return FastTextBlockRenderMode.FormattedText;
            }
            if(flowDirection == FlowDirection.RightToLeft || !CheckText(text)) {
                return FastTextBlockRenderMode.FormattedText;
            }
            return FastTextBlockRenderMode.GlyphRun;
        }

        [ThreadStatic]
        static Dictionary<TypefaceInfo, Typeface> typefaces;
        static Dictionary<TypefaceInfo, Typeface> Typefaces {
            get { return typefaces ?? (typefaces = new Dictionary<TypefaceInfo, Typeface>()); }
        }
        static Typeface GetTypeface(FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch) {
            var typefaceInfo = new TypefaceInfo(fontFamily, fontStyle, fontWeight, fontStretch);
            Typeface typeface;
            if(!Typefaces.TryGetValue(typefaceInfo, out typeface)) {
                Typefaces.Add(typefaceInfo, typeface = new Typeface(fontFamily, fontStyle, fontWeight, fontStretch));
            }
            return typeface;
        }
        static GlyphTypeface GetGlyphTypeface(FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch) {
            var typeface = GetTypeface(fontFamily, fontStyle, fontWeight, fontStretch);
            GlyphTypeface result;
            typeface.TryGetGlyphTypeface(out result);
            return result;
        }

        static List<string> Split(string text) {
            var result = new List<string>();
            var split = text.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
            for(int j = 0; j < split.Length; j++) {
                int index = 0;
                int prevIndex = 0;
                while(index < split[j].Length) {
                    while(index < split[j].Length && char.IsWhiteSpace(split[j][index])) {
                        index++;
                    }
                    while(index < split[j].Length && !char.IsWhiteSpace(split[j][index])) {
                        index++;
                    }
                    if(index < split[j].Length)
                        index++;
                    result.Add(split[j].Substring(prevIndex, index - prevIndex));
                    prevIndex = index;
                }
                if(j < split.Length - 1) {
                    result.Add(System.Environment.NewLine);
                }
            }

            return result;
        }
        static List<TextWord> GetWords(GlyphTypeface typeface, double fontSize, string text, bool wrap) {
            if(typeface == null)
                return null;
            var result = new List<TextWord>();
            if(!wrap) {
                result.Add(new TextWord(typeface, text, fontSize));
                return result;
            }

            var words = Split(text);

            foreach(var word in words) {
                result.Add(new TextWord(typeface, word, fontSize));
            }
            return result;
        }
        static TextBlock BuildTextBlock(List<TextWord> words, double avWidth, double avHeight) {
            if(double.IsPositiveInfinity(avWidth)) {
                return new TextBlock(new List<TextLine>() { new TextLine(words) });
            }
            var wordsInLines = new List<List<TextWord>>(words.Count);
            wordsInLines.Add(new List<TextWord>(words.Count));
            double sumWidth = 0;
            var maxHeight = words.Max(x => x.Height);
            avHeight = avHeight - maxHeight;

            for(int i = 0; i < words.Count; i++) {
                var currentWord = words[i];
                if(sumWidth == 0 && currentWord.Text != System.Environment.NewLine) {
                    wordsInLines.Last().Add(currentWord);
                    sumWidth = currentWord.Width;
                }
                else if(((sumWidth + currentWord.Width > avWidth) && ((avHeight - maxHeight) >= 0)) ||
                    (currentWord.Text == System.Environment.NewLine)) {
                    wordsInLines.Add(new List<TextWord>());
                    wordsInLines.Last().Add(currentWord);
                    sumWidth = currentWord.Width;
                    avHeight = avHeight - maxHeight;
                }
                else {
                    wordsInLines.Last().Add(currentWord);
                    sumWidth += currentWord.Width;
                }

            }

            return new TextBlock(wordsInLines.Select(x => new TextLine(x)).ToList());
        }

        #region Nested types
        interface IStrategy {
            Size Invalidate(Brush foreground, string text, bool wordWrap, double fontSize,
                FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, bool isRTL);
            Size Measure(Size avSize);
            void Render(DrawingContext context, Point pt, Size size);
        }

        class GlyphRunStrategy : IStrategy {
            GlyphTypeface typeface;
            List<TextWord> words;
            TextBlock textBlock;
            Brush foreground;
            bool wordWrap;

            public Size Invalidate(Brush foreground, string text, bool wordWrap, double fontSize, 
                    FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, bool isRTL) {
                if(isRTL) throw new NotImplementedException();
                this.foreground = foreground;
                textBlock = null;

                this.wordWrap = wordWrap;
                if(string.IsNullOrEmpty(text)) {
                    typeface = null;
                    words = null;
                    return new Size(0, 0);
                }

                typeface = GetGlyphTypeface(fontFamily, fontStyle, fontWeight, fontStretch);
                words = GetWords(typeface, fontSize, text, wordWrap);
                if(words == null) return System.Windows.Size.Empty;

                var width = words.Sum(x => x.Width);
                var height = words.Max(x => x.Height);

                return new Size(width, height);
            }
            public Size Measure(Size avSize) {
                if(words == null || words.Count == 0)  return new Size(0, 0);

                if(!wordWrap) {
                    textBlock = BuildTextBlock(words, double.PositiveInfinity, avSize.Height);
                } else {
                    textBlock = BuildTextBlock(words, avSize.Width, avSize.Height);
                }


                var width = textBlock.Width;
                var height = textBlock.Height;

                if(width > avSize.Width) width = avSize.Width;
                if(height > avSize.Height) height = avSize.Height;

                return new Size(width, height);
            }
            public void Render(DrawingContext context, Point pt, Size size) {
                if(textBlock == null || textBlock.Lines.Count() == 0) {
                    return;
                }

                var currentHeight = 0d;
                foreach(var line in textBlock.Lines) {
                    if(currentHeight > size.Height)
                        return;
                    var nextHeight = currentHeight + line.Height;
                    if(currentHeight != 0 && nextHeight > size.Height) {
                        return;
                    }

                    var currentWidth = 0d;
                    var listLine = line.Words.ToList();
                    foreach(var word in listLine) {
                        if(currentWidth > size.Width) {
                            break;
                        }
                        if(word.Width == 0) {
                            continue;
                        }
                        context.PushTransform(new TranslateTransform(currentWidth + pt.X, currentHeight + pt.Y));
                        context.DrawGlyphRun(foreground, word.Run);
                        context.Pop();
                        currentWidth += Math.Ceiling(word.Width);
                    }

                    currentHeight = nextHeight;
                }
            }
        }

        class FormattedTextStrategy : IStrategy {
            FormattedText formattedText;
            bool wordWrap;
            bool isRTL;
            public Size Invalidate(Brush foreground, string text, bool wordWrap, double fontSize,
                    FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, bool isRTL) {
                this.isRTL = isRTL;
                this.wordWrap = wordWrap;
                if(string.IsNullOrEmpty(text)) {
                    formattedText = null;
                    return new Size(0, 0);
                }

                var culture = System.Globalization.CultureInfo.CurrentCulture;
                formattedText = new FormattedText(
                    text,
                    culture,
                    isRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight,
                    GetTypeface(fontFamily, fontStyle, fontWeight, fontStretch),
                    fontSize,
                    foreground);
                formattedText.Trimming = TextTrimming.None;
                var width = Math.Ceiling(formattedText.Width);
                var height = Math.Ceiling(formattedText.Height);
                return new Size(width, height);
            }
            public Size Measure(Size avSize) {
                if(formattedText == null) return new Size(0, 0);
                if(wordWrap && !double.IsPositiveInfinity(avSize.Width))
                    formattedText.MaxTextWidth = avSize.Width;
                if(avSize.Height > 0)
                    formattedText.MaxTextHeight = avSize.Height;
                var width = Math.Ceiling(formattedText.Width);
                var height = Math.Ceiling(formattedText.Height);

                if(width > avSize.Width) width = avSize.Width;
                if(height > avSize.Height) height = avSize.Height;

                return new Size(width, height);
            }
            public void Render(DrawingContext drawingContext, Point pt, Size size) {
                if(formattedText == null) return;
#if !SL
                if(isRTL) {
                    drawingContext.PushTransform(new MatrixTransform(-1, 0, 0, 1, formattedText.MaxTextWidth, 0));
                    drawingContext.DrawText(formattedText, pt);
                    drawingContext.Pop();
                } else
#endif
                    drawingContext.DrawText(formattedText, pt);
            }
        }

        class TextBlock {
            public IEnumerable<TextLine> Lines { get; private set; }
            public double Width { get; private set; }
            public double Height { get; private set; }
            public TextBlock(List<TextLine> lines) {
                Lines = lines;
                if(!Lines.Any()) {
                    Width = 0;
                    Height = 0;
                    return;
                }
                Width = Lines.Max(x => x.Width);
                Height = Lines.Sum(x => x.Height);
            }
        }
        class TextLine {
            public IEnumerable<TextWord> Words { get; private set; }
            public double Width { get; private set; }
            public double Height { get; private set; }
            public TextLine(List<TextWord> words) {
                Words = words;
                if(!Words.Any()) {
                    Width = 0;
                    Height = 0;
                    return;
                }
                Width = Words.Sum(x => x.Width);
                Height = Words.Max(x => x.Height);
            }
        }

        class TextWord {
            public GlyphRun Run { get; private set; }
            public string Text { get; private set; }
            public double Width { get; private set; }
            public double Height { get; private set; }
            public TextWord(GlyphTypeface typeface, string text, double fontSize) {
                Text = text;
                var indices = new ushort[text.Length];
                var advanceWidths = new double[text.Length];
                double width = 0;
                if(text != System.Environment.NewLine) {
                    for(int i = 0; i < text.Length; i++) {
                        ushort glyphIndex;
                        typeface.CharacterToGlyphMap.TryGetValue(text[i], out glyphIndex);
                        indices[i] = glyphIndex;
                        var advanceWidth = typeface.AdvanceWidths[glyphIndex] * fontSize;
                        advanceWidths[i] = advanceWidth;
                        width += advanceWidth;
                    }
                }

                var height = typeface.Baseline * fontSize;
                height = Math.Round(height);
                height = RotatablePanelBase.StretchHelper.GetScaledSize(height);

                Run = new GlyphRun(
                    glyphTypeface: typeface,
                    bidiLevel: 0,
                    isSideways: false,
                    renderingEmSize: fontSize,
                    glyphIndices: indices,
                    baselineOrigin: new Point(0, height),
                    advanceWidths: advanceWidths,
                    glyphOffsets: null,
                    characters: null,
                    deviceFontName: null,
                    clusterMap: null,
                    caretStops: null,
                    language: null
                );

                var roundedWidth = Math.Ceiling(width);
                roundedWidth = RotatablePanelBase.StretchHelper.GetScaledSize(roundedWidth);
                Width = roundedWidth;

                var roundedHeight = Math.Ceiling(typeface.Height * fontSize);
                roundedHeight = RotatablePanelBase.StretchHelper.GetScaledSize(roundedHeight);
                Height = roundedHeight;
            }
        }

        class TypefaceInfo {
            public FontFamily FontFamily { get; private set; }
            public FontStyle FontStyle { get; private set; }
            public FontWeight FontWeight { get; private set; }
            public FontStretch FontStretch { get; private set; }
            public TypefaceInfo(FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch) {
                FontFamily = fontFamily;
                FontStyle = fontStyle;
                FontWeight = fontWeight;
                FontStretch = fontStretch;
            }
            public override bool Equals(object obj) {
                var ti = obj as TypefaceInfo;
                if(ti == null)
                    return false;
                return ti.FontFamily == FontFamily && ti.FontStyle == FontStyle && ti.FontWeight == FontWeight && ti.FontStretch == FontStretch;
            }
            public override int GetHashCode() {
                return HashCodeHelper.Calculate(FontFamily.GetHashCode(), FontStyle.GetHashCode(), FontWeight.GetHashCode(), FontStretch.GetHashCode());
            }
        }
        #endregion
    }
}
