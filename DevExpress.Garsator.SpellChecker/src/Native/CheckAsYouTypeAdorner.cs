/*
 * Draws spelling underlines over an edit control. On each render it resets the translation and
 * clips drawing to the control's padded content area. It then reads the underline color and style
 * from SpellingSettings on the adorned element and draws every segment of each non-excluded error
 * box. Pens and the wavy tile are rebuilt only when the color changes, and they are frozen once
 * built.
 */
using DevExpress.XtraSpellChecker.Parser;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class CheckAsYouTypeAdorner : Adorner {
		/// <summary>
		/// Height of the rectangle that the wavy tile brush fills under each segment.
		/// </summary>
		const double WavyLineHeight = 3;
		TranslateTransform transform;
		RectangleGeometry clipping;
		Pen simpleLinePen;
		Pen dottedLinePen;
		DrawingGroup wavyLineDrawing;
		Color underlineColor;
		public CheckAsYouTypeAdorner(Control editor) : base(editor) {
			transform = new TranslateTransform(0, 0);
			clipping = new RectangleGeometry();
			ErrorBoxes = new List<ErrorBox>();
		}
		internal TranslateTransform Transform {
			get { return transform; }
		}
		internal RectangleGeometry Clipping {
			get { return clipping; }
		}
		internal List<ErrorBox> ErrorBoxes { get; set; }
		Pen SimpleLinePen {
			get { return simpleLinePen; }
		}
		Pen DottedLinePen {
			get { return dottedLinePen; }
		}
		DrawingGroup WavyLineDrawing {
			get { return wavyLineDrawing; }
		}
		Color UnderlineColor {
			get { return underlineColor; }
			set {
				// An unchanged color keeps the cached pens and tile, so assigning it on every
				// render is cheap.
				if(underlineColor.Equals(value)) return;
				underlineColor = value;
				SolidColorBrush brush = new SolidColorBrush(underlineColor);
				simpleLinePen = new Pen(brush, 1);
				if(simpleLinePen.CanFreeze) simpleLinePen.Freeze();
				dottedLinePen = new Pen(brush, 1);
				// The dash pattern is one unit on and three off, measured in multiples of the pen
				// thickness.
				dottedLinePen.DashStyle = new DashStyle(new double[] { 1, 3 }, 0);
				if(dottedLinePen.CanFreeze) dottedLinePen.Freeze();
				// This must come after simpleLinePen is replaced, because the tile is stroked with
				// that pen.
				wavyLineDrawing = CreateWavyLineDrawing();
				if(wavyLineDrawing.CanFreeze) wavyLineDrawing.Freeze();
			}
		}
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			// Checked before any push, so a null list draws nothing and pushes no transform or
			// clip.
			if(ErrorBoxes == null) return;
			SetDefaultTransformAndClipping(drawingContext);
			DrawErrorBoxes(drawingContext);
		}
		void DrawErrorBoxes(DrawingContext drawingContext) {
			UnderlineColor = SpellingSettings.GetUnderlineColor(AdornedElement);
			UnderlineStyle style = SpellingSettings.GetUnderlineStyle(AdornedElement);
			for(int i = 0, length = ErrorBoxes.Count; i < length; i++) {
				ErrorBox errorBox = ErrorBoxes[i];
				if(errorBox.Excluded)
					continue;
				// A box may link further segments through Next. The whole chain is drawn in the
				// same style, and only the head's Excluded flag is consulted.
				do {
					Point from = errorBox.Start;
					Point to = errorBox.Finish;
					if(style == UnderlineStyle.WavyLine)
						DrawWavyLine(drawingContext, from, to);
					else if(style == UnderlineStyle.Line)
						drawingContext.DrawLine(SimpleLinePen, from, to);
					else
						drawingContext.DrawLine(DottedLinePen, from, to);
					errorBox = errorBox.Next;
				} while(errorBox != null);
			}
		}
		void DrawWavyLine(DrawingContext drawingContext, Point from, Point to) {
			DrawingBrush brush = new DrawingBrush(WavyLineDrawing);
			brush.TileMode = TileMode.Tile;
			brush.ViewportUnits = BrushMappingMode.Absolute;
			// The tile is 6 wide to match the V drawing's 0 to 6 period, and it starts at from.X
			// so each segment begins at the same phase of the wave.
			brush.Viewport = new Rect(from.X, from.Y - 0.6, 6, 4.3);
			if(brush.CanFreeze) brush.Freeze();
			// Only the X coordinates of the end point are used. The band is WavyLineHeight tall
			// below the start point.
			drawingContext.DrawRectangle(brush, null, new Rect(from.X, from.Y, to.X - from.X, WavyLineHeight));
		}

		void SetDefaultTransformAndClipping(DrawingContext drawingContext) {
			Transform.X = Transform.Y = 0;
			Control adorned = (Control)AdornedElement;
			// Math.Max keeps the clip non-negative when the padding exceeds the size: an
			// ActualHeight of 20 with 8 above and 8 below leaves 4, and one of 10 leaves 0.
			double height = Math.Max(0, adorned.ActualHeight - adorned.Padding.Bottom - adorned.Padding.Top);
			double width = Math.Max(0, adorned.ActualWidth - adorned.Padding.Right - adorned.Padding.Left);
			Clipping.Rect = new Rect(adorned.Padding.Left, adorned.Padding.Top, width, height);
			// The clip carries the inverse of the pushed translation, so it stays fixed to the
			// control. With the offsets reset to zero, both act as identity.
			Clipping.Transform = (System.Windows.Media.Transform)Transform.Inverse;
			drawingContext.PushTransform(Transform);
			drawingContext.PushClip(Clipping);
		}
		DrawingGroup CreateWavyLineDrawing() {
			DrawingGroup result = new DrawingGroup();
			// Two strokes form one V from (0,0) down to (3,3) and back up to (6,0). Tiling it
			// gives the wave.
			GeometryDrawing part1 = new GeometryDrawing(null, SimpleLinePen,
				new LineGeometry(new Point(0, 0), new Point(3, 3)));
			GeometryDrawing part2 = new GeometryDrawing(null, SimpleLinePen,
				new LineGeometry(new Point(3, 3), new Point(6, 0)));
			result.Children.Add(part1);
			result.Children.Add(part2);
			if(result.CanFreeze) result.Freeze();
			return result;
		}
	}
}
