/*
 * Turns a spreadsheet drawing shape into WPF visuals. The constructor builds the shape's path
 * geometry from the model and picks one of three setups: a plain shape, a connector with arrows,
 * or a shape with arrows. Each setup passes a geometry info, brush and pen to the base class
 * through InitializeCore. CreateVisualCore then draws that geometry unless the parent has already
 * rendered it. For non-connector shapes with text, it also lays out every paragraph as one
 * FormattedText and draws it in the inset text box, with optional rotation, clipping and outline.
 * The text rectangle saved during construction is the state that links geometry setup to text
 * drawing.
 */
using DevExpress.Export.Xl;
using DevExpress.Office;
using DevExpress.Office.Drawing;
using DevExpress.Office.DrawingML;
using DevExpress.Office.Export.OpenXml;
using DevExpress.Office.Export.Rtf;
using DevExpress.Office.Extensions;
using DevExpress.Office.Model;
using DevExpress.XtraSpreadsheet.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Spreadsheet.Internal {
	using Color = System.Windows.Media.Color;
	#region ShapeRenderer
	public class ShapeRenderer : DrawingRendererBase {
		readonly ModelShapeBase shape;
		/// <summary>
		/// Set in Initialize from the calculated geometry's text rectangle and read again in
		/// CreateVisualCore to place text.
		/// </summary>
		AdjustableRect textBounds;
		/// <summary>
		/// Computed once in the constructor; selects the connector setup and suppresses text
		/// drawing.
		/// </summary>
		bool isConnectorShape;
		#region RendererWithCache
		/// <summary>
		/// Only the size of bounds reaches the renderer; its location is not used.
		/// </summary>
		public static void Render(ModelShapeBase shape, Rect bounds, VisualCollection container, bool renderEffects) {
			ContainerVisual visual = CreateVisual(shape, bounds.Size, renderEffects);
			container.Add(visual);
		}
		/// <summary>
		/// A new renderer is built per call, so each visual reflects the model as it is at that
		/// moment.
		/// </summary>
		public static ContainerVisual CreateVisual(ModelShapeBase shape, System.Windows.Size size, bool renderEffects) {
			ShapeRenderer renderer = new ShapeRenderer(shape, size);
			return renderer.CreateVisual(renderEffects);
		}
		/// <summary>
		/// Paints the container through a VisualBrush whose absolute Viewbox equals its descendant
		/// bounds, with Stretch None, so the content keeps its coordinates in the single
		/// DrawingVisual. A null container yields an empty visual.
		/// </summary>
		public static DrawingVisual Clone(ContainerVisual container) {
			DrawingVisual drawingVisual = new DrawingVisual();
			if (container != null)  {
				Rect bounds = container.DescendantBounds;
				VisualBrush visualBrush = new VisualBrush(container) { Stretch = Stretch.None, Viewbox = bounds, ViewboxUnits = BrushMappingMode.Absolute };
				using (DrawingContext dc = drawingVisual.RenderOpen())
					dc.DrawRectangle(visualBrush, null, bounds);
			}
			return drawingVisual;
		}
		#endregion
		public ShapeRenderer(ModelShapeBase shape, Size size) : this(shape, size, 0.0f, false) { }
		public ShapeRenderer(ModelShapeBase shape, Size size, float containerRotationAngle) : this(shape, size, containerRotationAngle, false) { }
		/// <summary>
		/// The shape field and connector flag are assigned before Initialize because Initialize
		/// reads both; Bounds comes from the base constructor, which has already run.
		/// </summary>
		public ShapeRenderer(ModelShapeBase shape, Size size, float containerRotationAngle, bool groupShapeBlackAndWhitePrintMode) : base(size, shape.GetRotationAngleInDegrees(), containerRotationAngle, groupShapeBlackAndWhitePrintMode) {
			this.shape = shape;
			this.isConnectorShape = shape.ShapeProperties.IsConnectionShape();
			Initialize(Bounds, shape.ShapeProperties, shape.ShapeStyle);
		}
		protected override DrawingObject DrawingObject { get { return shape.DrawingObject; } }
		protected override ShapeProperties ShapeProperties { get { return shape.ShapeProperties; } }
		protected override ShapeStyle ShapeStyle { get { return shape.ShapeStyle; } }
		protected override bool IsConnectorShape { get { return isConnectorShape; } }
		/// <summary>
		/// Shapes without arrows get a plain fill and outline; shapes with arrows take the
		/// connector or open-path setup depending on isConnectorShape.
		/// </summary>
		void Initialize(Rect bounds, ShapeProperties properties, ShapeStyle style) {
			ModelShapeCustomGeometry customGeometry = GetCalculatedGeometry(shape, shape.GetCalculatedGeometry);
			PathGeometry geometry = WpfDrawingShapeHelper.CalculateShapeLayoutInfo(properties, customGeometry, bounds);
			// Recorded before branching, so text placement works for all three setups.
			textBounds = customGeometry.ShapeTextRectangle;
			if(!WpfDrawingShapeHelper.HasArrows(properties))
				InitializeShape(geometry, bounds, properties, style);
			else {
				if (isConnectorShape)
					InitializeConnector(geometry, bounds, properties, style);
				else
					InitializeShapeWithArrows(geometry, customGeometry, bounds, properties, style);
			}
		}
		void InitializeShape(PathGeometry geometry, Rect bounds, ShapeProperties properties, ShapeStyle style) {
			IShapeGeometryInfo geometryInfo = new ShapeGeometryInfo(geometry);
			Brush brush = WpfDrawingShapeHelper.CalculateFillBrush(properties, properties.ShapeType, style, bounds, RotationAngle, geometry);
			Pen pen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, properties.ShapeType);
			InitializeCore(geometryInfo, brush, pen, Brushes.White);
		}
		/// <summary>
		/// The arrow geometry includes the line itself, so it is filled with the outline's brush
		/// and drawn with no pen.
		/// </summary>
		void InitializeConnector(PathGeometry geometry, Rect bounds, ShapeProperties properties, ShapeStyle style) {
			WpfHeadTailArrowGeometryCreator creator = new WpfHeadTailArrowGeometryCreator();
			PathGeometry arrowsGeometry = creator.CreateArrowGeometry(geometry, properties, style, bounds);
			IShapeGeometryInfo geometryInfo = new ConnectorShapeGeometryInfo(arrowsGeometry, creator.BoundingGeometry);
			Brush brush = WpfDrawingShapeHelper.CalculateLineBrush(properties.Outline, style, bounds, properties.ShapeType);
			InitializeCore(geometryInfo, brush, null, Brushes.Black);
		}
		/// <summary>
		/// A shape's outline can split into several open sub-paths. Arrows are built for each and
		/// unioned, and so are their bounding geometries. creator.BoundingGeometry is read right
		/// after each CreateArrowGeometry call, so it matches that path's arrows.
		/// </summary>
		void InitializeShapeWithArrows(PathGeometry geometry, ModelShapeCustomGeometry modelGeometry, Rect bounds, ShapeProperties properties, ShapeStyle style) {
			PathGeometry arrowsGeometry = new PathGeometry();
			PathGeometry boundingGeometry = new PathGeometry();
			WpfHeadTailArrowGeometryCreator creator = new WpfHeadTailArrowGeometryCreator();
			List<PathGeometry> drawingGeomertries = WpfDrawingShapeHelper.CalculateShapeLayoutInfoWithOpenGeometries(properties, modelGeometry, bounds);
			foreach (var drawingGeometry in drawingGeomertries) {
				PathGeometry tmpArrowsGeometry = creator.CreateArrowGeometry(drawingGeometry, properties, style, bounds);
				arrowsGeometry = Geometry.Combine(arrowsGeometry, tmpArrowsGeometry, GeometryCombineMode.Union, Transform.Identity);
				boundingGeometry = Geometry.Combine(boundingGeometry, creator.BoundingGeometry, GeometryCombineMode.Union, Transform.Identity);
			}
			IShapeGeometryInfo geometryInfo = new ShapeGeometryWithArrowsInfo(geometry, arrowsGeometry, boundingGeometry);
			Brush brush = WpfDrawingShapeHelper.CalculateFillBrush(properties, properties.ShapeType, style, bounds, RotationAngle, geometry);
			Pen pen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, properties.ShapeType);
			InitializeCore(geometryInfo, brush, pen, Brushes.White);
		}
		/// <summary>
		/// When parentIsRendered is true, only the text is drawn. Text is drawn only when the shape
		/// is a ModelShape.
		/// </summary>
		protected override DrawingVisual CreateVisualCore(Rect bounds, Brush brush, Pen pen, IShapeGeometryInfo geometryInfo, bool parentIsRendered) {
			DrawingVisual drawingVisual = new DrawingVisual();
			using (DrawingContext dc = drawingVisual.RenderOpen()) {
				if (!parentIsRendered)
					geometryInfo.Draw(dc, pen, brush);
				if (shape.HasTextProperties && !isConnectorShape) {
					ModelShape modelShape = shape as ModelShape;
					if (modelShape != null)
						RenderText(modelShape, bounds, textBounds, dc);
				}
			}
			return drawingVisual;
		}
		/// <summary>
		/// Order of steps: layout rectangle, inset, text build, optional rotation, wrap and height
		/// limits, optional clip, then drawing at the anchored point.
		/// </summary>
		void RenderText(ModelShape modelShape, Rect bounds, AdjustableRect textBounds, DrawingContext dc) {
			DrawingTextParagraphCollection paragraphs = modelShape.TextProperties.Paragraphs;
			Rect calculatedTextBounds = ShapeRenderHelper.CalculateTextRect(textBounds, DevExpress.Office.Extensions.RectangleExtensions.ToRectangle(bounds), modelShape.DocumentModel).ToRect();
			DrawingTextBodyProperties bodyProperties = modelShape.TextProperties.BodyProperties;
			calculatedTextBounds = CalculateActualTextBounds(calculatedTextBounds, bodyProperties.Inset);
			Tuple<FormattedText, Brush, Pen> textData = BuildText(paragraphs, modelShape, calculatedTextBounds);
			// BuildText returns null when there is no text, no usable formatting, or a
			// non-positive font size; nothing is drawn then.
			if (textData == null)
				return;
			FormattedText fText = textData.Item1;
			RotateTransform rotation = null;
			float angle = CalculateTextRotationAngle(bodyProperties.VerticalText);
			if (angle != 0) {
				// The negated angle is used only to find the rotated layout box. Example: a 200×50
				// box at (0,0) turned -90° about (100,25) becomes 50×200 at (75,-75). The text is
				// laid out in that box and then drawn under the positive angle, which brings it
				// back over the original area.
				rotation = new RotateTransform(-angle, calculatedTextBounds.X + calculatedTextBounds.Width / 2, calculatedTextBounds.Y + calculatedTextBounds.Height / 2);
				calculatedTextBounds = rotation.TransformBounds(calculatedTextBounds);
			}
			bool wrapText = (bodyProperties.TextWrapping == DrawingTextWrappingType.Square);
			if (wrapText)
				fText.MaxTextWidth = calculatedTextBounds.Width;
			fText.Trimming = TextTrimming.None;
			DrawingTextVerticalOverflowType vOverflow = bodyProperties.VerticalOverflow;
			if (vOverflow != DrawingTextVerticalOverflowType.Overflow)
				fText.MaxTextHeight = calculatedTextBounds.Height;
			bool clip = bodyProperties.HorizontalOverflow == DrawingTextHorizontalOverflowType.Clip;
			if (clip) {
				// The clip uses the whole shape bounds, not the text box.
				RectangleGeometry clipRect = new RectangleGeometry(bounds);
				dc.PushClip(clipRect);
			}
			// The finally blocks keep the clip and transform pushes balanced with their Pop calls
			// if drawing throws; the transform pushed last is popped first.
			try {
				Point renderPoint = CalculateRenderPoint(fText, calculatedTextBounds, bodyProperties.Anchor, wrapText);
				try {
					if (angle != 0) {
						rotation.Angle = angle;
						dc.PushTransform(rotation);
					}
					Brush brush = textData.Item2;
					Pen pen = textData.Item3;
					// With an outline pen, the text is turned into geometry so it can be stroked
					// and filled. Otherwise DrawText uses the per-range brushes already set on
					// fText.
					if (pen != null) {
						Geometry geometry = fText.BuildGeometry(renderPoint);
						dc.DrawGeometry(brush, pen, geometry);
					}
					else
						dc.DrawText(fText, renderPoint);
				}
				finally {
					if (angle != 0)
						dc.Pop();
				}
			}
			finally {
				if (clip)
					dc.Pop();
			}
		}
		/// <summary>
		/// Joins all runs of every paragraph, with a newline after each paragraph. Each paragraph
		/// gets one formatting span, taken from its first non-blank run. The first span sets the
		/// base font, alignment, fill and outline pen for the whole text; later spans override font
		/// attributes for their ranges only.
		/// </summary>
		Tuple<FormattedText, Brush, Pen> BuildText(DrawingTextParagraphCollection paragraphs, ModelShape modelShape, Rect textRect) {
			List<Tuple<int, int, FormattedTextRunProperties>> formatting = new List<Tuple<int, int, FormattedTextRunProperties>>();
			StringBuilder sb = new StringBuilder();
			int offset = 0;
			foreach (DrawingTextParagraph paragraph in paragraphs) {
				DrawingTextRunCollection runs = paragraph.Runs;
				foreach (IDrawingTextRun item in runs)
					sb.Append(item.Text);
				string newLine = Environment.NewLine;
				FormattedTextRunProperties paragraphFormatting = GetFirstRunFormatting(paragraph, modelShape, textRect);
				if(paragraphFormatting != null) {
					int textLen = sb.Length - offset;
					// An empty paragraph gets a no-break space so its span holds a character with
					// that paragraph's font size. That gives the empty line its height. With
					// "\r\n", the span (offset, 2) covers the space and the '\r'.
					if(textLen == 0) {
						sb.Append("\u00A0");
						textLen = newLine.Length;
					}
					formatting.Add(new Tuple<int, int, FormattedTextRunProperties>(offset, textLen, paragraphFormatting));
				}
				sb.Append(newLine);
				// Moves offset past the newline so the next span starts at the next paragraph's
				// first character. Newlines outside any span keep the base formatting.
				offset = sb.Length;
			}
			string text = sb.ToString();
			if (String.IsNullOrEmpty(text) || (formatting.Count == 0))
				return null;
			FormattedTextRunProperties mainFormatting = formatting[0].Item3;
			double fontSize = mainFormatting.FontSize;
			// FormattedText needs a positive em size, so text with zero or negative size is
			// skipped.
			if (fontSize <= 0)
				return null;
			FormattedText formattedText = new FormattedText(text, mainFormatting.CultureInfo, FlowDirection.LeftToRight, new Typeface(new FontFamily(mainFormatting.FontFamily), mainFormatting.FontStyle, mainFormatting.FontWeight, FontStretches.Normal), fontSize, mainFormatting.Foreground);
			formattedText.TextAlignment = mainFormatting.TextAlignment;
			// Starts at 1 because the first span's formatting was already applied through the
			// constructor.
			for (int i = 1; i < formatting.Count; i++) {
				Tuple<int, int, FormattedTextRunProperties> tup = formatting[i];
				int start = tup.Item1, length = tup.Item2;
				FormattedTextRunProperties props = tup.Item3;
				formattedText.SetCulture(props.CultureInfo, start, length);
				formattedText.SetFontFamily(new FontFamily(props.FontFamily), start, length);
				formattedText.SetFontSize(props.FontSize, start, length);
				formattedText.SetFontStyle(props.FontStyle, start, length);
				formattedText.SetFontWeight(props.FontWeight, start, length);
				formattedText.SetForegroundBrush(props.Foreground, start, length);
			}
			return new Tuple<FormattedText, Brush, Pen>(formattedText, mainFormatting.Foreground, mainFormatting.OutlinePen);
		}
		/// <summary>
		/// Uses the first run whose text is not blank. Example: runs " " then "Hi" give the
		/// properties of "Hi". If every run is blank, or there are no runs, the paragraph's end-run
		/// properties are used instead.
		/// </summary>
		FormattedTextRunProperties GetFirstRunFormatting(DrawingTextParagraph paragraph, ModelShape modelShape, Rect textRect) {
			if (paragraph == null)
				return null;
			IDrawingTextRun lastRun = null;
			foreach (IDrawingTextRun run in paragraph.Runs) {
				lastRun = run;
				if (!String.IsNullOrWhiteSpace(run.Text))
					break;
			}
			DrawingTextCharacterProperties runPropertiesInfo = lastRun != null && !String.IsNullOrWhiteSpace(lastRun.Text)
				? lastRun.RunProperties : paragraph.EndRunProperties;
			if (runPropertiesInfo == null)
				return null;
			return GetFormattedTextRunProperties(runPropertiesInfo, modelShape, paragraph.ParagraphProperties.TextAlignment, textRect);
		}
		/// <summary>
		/// A paragraph's resolved text formatting, with the font size already in layout units.
		/// </summary>
		class FormattedTextRunProperties {
			internal FontWeight FontWeight { get; set; }
			internal FontStyle FontStyle { get; set; }
			internal float FontSize { get; set; }
			internal CultureInfo CultureInfo { get; set; }
			internal string FontFamily { get; set; }
			internal Brush Foreground { get; set; }
			internal Pen OutlinePen { get; set; }
			internal TextAlignment TextAlignment { get; set; }
		}
		FormattedTextRunProperties GetFormattedTextRunProperties(DrawingTextCharacterProperties runProperties, ModelShape modelShape, DrawingTextAlignmentType alignment, Rect textRect) {
			ShapeStyle style = modelShape.ShapeStyle;
			FormattedTextRunProperties properties = new FormattedTextRunProperties();
			properties.FontWeight = runProperties.Bold ? FontWeights.Bold : FontWeights.Normal;
			properties.FontStyle = runProperties.Italic ? FontStyles.Italic : FontStyles.Normal;
			// The model stores size in hundredths of a point: 1400 becomes 14 pt. A missing size
			// becomes 11 pt. The result is then converted to layout units.
			float fontSizeInPoints = runProperties.Options.HasFontSize ? runProperties.FontSize / 100.0f : 11.0f;
			properties.FontSize = runProperties.DocumentModel.LayoutUnitConverter.PointsToLayoutUnitsF(fontSizeInPoints);
			CultureInfo culture = runProperties.Language;
			properties.CultureInfo = culture;
			string typeface = runProperties.Latin.Typeface;
			// An empty typeface, or one starting with "+mn", is resolved through the theme font
			// scheme. It uses the style's font reference, or Minor when that reference is None.
			if (String.IsNullOrEmpty(typeface) || typeface.StartsWith("+mn")) {
				XlFontSchemeStyles fontIndex = style.FontReferenceIdx;
				if (fontIndex == XlFontSchemeStyles.None)
					fontIndex = XlFontSchemeStyles.Minor;
				typeface = runProperties.DocumentModel.OfficeTheme.FontScheme.GetTypeface(fontIndex, culture);
			}
			properties.FontFamily = typeface;
			// In black-and-white print mode the pen is never null, so the text is always drawn as
			// stroked geometry.
			if (modelShape.ShapeProperties.BlackAndWhitePrintMode) {
				properties.Foreground = Brushes.Black;
				properties.OutlinePen = new Pen(Brushes.Black, WpfDrawingShapeHelper.CalculatePenWidth(runProperties.Outline, style));
			}
			else {
				properties.Foreground = CalculateTextFillBrush(runProperties.Fill, style, textRect);
				properties.OutlinePen = CalculateTextOutlinePen(runProperties.Outline, style, textRect);
			}
			properties.TextAlignment = CalculateTextAlignment(alignment);
			return properties;
		}
		/// <summary>
		/// The style's font colour is used only when the style has both a colour and a font
		/// reference.
		/// </summary>
		Brush CalculateTextFillBrush(IDrawingFill fill, ShapeStyle shapeStyle, Rect runBounds) {
			Color? fontColor = null;
			if (!shapeStyle.FontColor.IsEmpty && shapeStyle.FontReferenceIdx != XlFontSchemeStyles.None) {
				fontColor = shapeStyle.FontColor.FinalColor.ToWpfColor();
			}
			// A solid fill is drawn in the style colour, else in the fill's own colour, or in the
			// theme Text1 colour when neither gives one.
			if (fill.FillType == DrawingFillType.Solid) {
				DrawingSolidFill solidFill = fill as DrawingSolidFill;
				if (!fontColor.HasValue && solidFill != null && !solidFill.Color.IsEmpty)
					fontColor = solidFill.Color.FinalColor.ToWpfColor();
				if (!fontColor.HasValue) {
					DrawingColor darkColor = DrawingColor.Create(shapeStyle.DocumentModel, DrawingColorModelInfo.CreateScheme(SchemeColorValues.Text1));
					fontColor = darkColor.FinalColor.ToWpfColor();
				}
				SolidColorBrush brush = new SolidColorBrush(fontColor.Value);
				// Freezing makes the brush immutable, so WPF can share it without tracking
				// changes.
				brush.Freeze();
				return brush;
			}
			// Non-solid fills are resolved by visiting the fill, which carries the style colour,
			// if any, and uses runBounds as the painted area.
			Color defaultColor = System.Drawing.Color.Empty.ToWpfColor();
			WPFShapeFillRenderVisitor visitor = new WPFShapeFillRenderVisitor(defaultColor, fontColor, runBounds, DevExpress.Office.Drawing.ShapePreset.RoundRectangle, 0.0f);
			fill.Visit(visitor);
			return visitor.Result;
		}
		Pen CalculateTextOutlinePen(Outline outline, ShapeStyle shapeStyle, Rect runBounds) {
			if (outline.IsDefault)
				return null;
			return WpfDrawingShapeHelper.CalculateLinePen(outline, shapeStyle, runBounds, ShapePreset.RoundRectangle);
		}
		/// <summary>
		/// Justified and distributed variants, and any unlisted value, fall back to Left.
		/// </summary>
		TextAlignment CalculateTextAlignment(DrawingTextAlignmentType alignment) {
			switch (alignment) {
				case DrawingTextAlignmentType.Left:
				case DrawingTextAlignmentType.Justified:
				case DrawingTextAlignmentType.JustifiedLow:
				case DrawingTextAlignmentType.Distributed:
				case DrawingTextAlignmentType.ThaiDistributed:
					return TextAlignment.Left;
				case DrawingTextAlignmentType.Center:
					return TextAlignment.Center;
				case DrawingTextAlignmentType.Right:
					return TextAlignment.Right;
				default:
					return TextAlignment.Left;
			}
		}
		/// <summary>
		/// Insets are converted from model units to layout units. Right and bottom are clamped so
		/// width and height never go negative. Example: a box 10 wide with left and right insets of
		/// 8 gives x+8 as the left edge and width 0.
		/// </summary>
		Rect CalculateActualTextBounds(Rect bounds, DrawingTextInset inset) {
			DocumentModelUnitToLayoutUnitConverter converter = inset.DocumentModel.ToDocumentLayoutUnitConverter;
			float left = converter.ToLayoutUnits(inset.Left);
			float top = converter.ToLayoutUnits(inset.Top);
			float right = converter.ToLayoutUnits(inset.Right);
			float bottom = converter.ToLayoutUnits(inset.Bottom);
			double newLeft = bounds.Left + left;
			double newTop = bounds.Top + top;
			double newRight = Math.Max(newLeft, bounds.Right - right);
			double newBottom = Math.Max(newTop, bounds.Bottom - bottom);
			return new Rect(newLeft, newTop, newRight - newLeft, newBottom - newTop);
		}
		/// <summary>
		/// Without MaxTextWidth, FormattedText aligns lines around the origin's x. So the origin
		/// moves to the box centre for Center and to the right edge for Right. When wrapping,
		/// alignment happens inside MaxTextWidth and the origin stays at the left. For Middle, the
		/// offset is clamped at 0, so text taller than the box starts at its top. Bottom can place
		/// text above the box.
		/// </summary>
		Point CalculateRenderPoint(FormattedText fText, Rect textBounds, DrawingTextAnchoringType vAlignment, bool wrapText) {
			double pointX = textBounds.X;
			double textWidth = fText.Width;
			if (!wrapText) {
				if (fText.TextAlignment == TextAlignment.Center)
					pointX += (textBounds.Width) / 2;
				else if (fText.TextAlignment == TextAlignment.Right)
					pointX = textBounds.Right;
			}
			double pointY = textBounds.Y;
			double textHeight = fText.Height;
			switch (vAlignment) {
				case DrawingTextAnchoringType.Middle:
				case DrawingTextAnchoringType.MiddleCenter:
					pointY += Math.Max(0, (textBounds.Height / 2) - (textHeight / 2));
					break;
				case DrawingTextAnchoringType.Bottom:
					pointY = textBounds.Bottom - textHeight;
					break;
				default:
					break;
			}
			return new Point(pointX, pointY);
		}
		/// <summary>
		/// Every listed vertical type maps to 90°, and Vertical270 maps to 270°. Any other value
		/// throws.
		/// </summary>
		float CalculateTextRotationAngle(DrawingTextVerticalTextType verticalTextType) {
			switch (verticalTextType) {
				case DrawingTextVerticalTextType.Horizontal:
					return 0.0f;
				case DrawingTextVerticalTextType.EastAsianVertical:
				case DrawingTextVerticalTextType.MongolianVertical:
				case DrawingTextVerticalTextType.Vertical:
				case DrawingTextVerticalTextType.WordArtVertical:
				case DrawingTextVerticalTextType.WordArtVerticalRightToLeft:
					return 90.0f;
				case DrawingTextVerticalTextType.Vertical270:
					return 270.0f;
				default:
					throw new ArgumentException("Unknown DrawingTextVerticalTextType");
			}
		}
	}
	#endregion
}
