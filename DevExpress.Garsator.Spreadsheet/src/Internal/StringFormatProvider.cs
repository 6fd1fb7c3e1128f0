/*
 * Builds, once at type initialization, a cache of GDI+ StringFormat objects for every horizontal
 * alignment, vertical alignment and wrap combination, keyed by CalculateAlignmentHash. Callers
 * compute the same key and look it up in StringFormats. Each format clones GenericTypographic,
 * never clips, and maps spreadsheet alignments onto Near, Center or Far.
 */
using DevExpress.Export.Xl;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	static class StringFormatProvider {
		/// <summary>
		/// The shared StringFormat instances are returned by reference, so changing one affects
		/// every later lookup.
		/// </summary>
		static Dictionary<int, StringFormat> stringFormats = PopulateStringFormats();
		public static Dictionary<int, StringFormat> StringFormats { get { return stringFormats; } }
		static Dictionary<int, StringFormat> PopulateStringFormats() {
			Dictionary<int, StringFormat> result = new Dictionary<int, StringFormat>();
			// The loops assume contiguous enum values between the bounds; Add throws on a repeated
			// key, so a hash collision would fail type initialization.
			for (int wrapText = 0; wrapText <= 1; wrapText++) {
				for (XlHorizontalAlignment horizontalAlignment = XlHorizontalAlignment.General; horizontalAlignment <= XlHorizontalAlignment.Distributed; horizontalAlignment++) {
					for (XlVerticalAlignment verticalAlignment = XlVerticalAlignment.Top; verticalAlignment <= XlVerticalAlignment.Distributed; verticalAlignment++) {
						int alignmentHash = CalculateAlignmentHash(horizontalAlignment, verticalAlignment, wrapText != 0);
						StringFormat stringFormat = CreateStringFormat(horizontalAlignment, verticalAlignment, wrapText != 0);
						result.Add(alignmentHash, stringFormat);
					}
				}
			}
			return result;
		}
		static StringFormat CreateStringFormat(XlHorizontalAlignment horizontalAlignment, XlVerticalAlignment verticalAlignment, bool wrapText) {
			StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
			stringFormat.FormatFlags = stringFormat.FormatFlags | StringFormatFlags.NoClip;
			// Clearing LineLimit lets a partly visible last line still be drawn, matching NoClip
			// so text may overflow its rectangle.
			stringFormat.FormatFlags &= ~StringFormatFlags.LineLimit;
			stringFormat.Alignment = ConvertHorizontalAlignment(horizontalAlignment);
			stringFormat.LineAlignment = ConvertVerticalAlignment(verticalAlignment);
			if (!wrapText)
				stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			return stringFormat;
		}
		public static int CalculateAlignmentHash(XlHorizontalAlignment horizontalAlignment, XlVerticalAlignment verticalAlignment, bool wrapText) {
			// Bits 0-2 hold the vertical value, bits 3-5 the horizontal value, bit 6 is set when
			// not wrapping; horizontal 2, vertical 1, no wrap gives 16 | 1 | 64 = 81.
			return ((int)horizontalAlignment << 3) | ((int)verticalAlignment) | ((wrapText ? 0 : 1) << 6); // this hash is unique,
																										   // because XlHorizontalAlignment and XlVerticalAlignment values can be represented in 3 bits
		}
		/// <summary>
		/// Justify, Fill, Distributed and General all draw as Near, like any unlisted value.
		/// </summary>
		static StringAlignment ConvertHorizontalAlignment(XlHorizontalAlignment horizontalAlignment) {
			switch (horizontalAlignment) {
				case XlHorizontalAlignment.General:
				case XlHorizontalAlignment.Left:
				case XlHorizontalAlignment.Distributed:
				case XlHorizontalAlignment.Justify:
				case XlHorizontalAlignment.Fill:
					return StringAlignment.Near;
				case XlHorizontalAlignment.Center:
				case XlHorizontalAlignment.CenterContinuous:
					return StringAlignment.Center;
				case XlHorizontalAlignment.Right:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}
		/// <summary>
		/// Justify, Distributed and unlisted values anchor to the bottom, as Bottom does.
		/// </summary>
		static StringAlignment ConvertVerticalAlignment(XlVerticalAlignment verticalAlignment) {
			switch (verticalAlignment) {
				case XlVerticalAlignment.Top:
					return StringAlignment.Near;
				case XlVerticalAlignment.Center:
					return StringAlignment.Center;
				case XlVerticalAlignment.Bottom:
				case XlVerticalAlignment.Justify:
				case XlVerticalAlignment.Distributed:
				default:
					return StringAlignment.Far;
			}
		}
	}
}
