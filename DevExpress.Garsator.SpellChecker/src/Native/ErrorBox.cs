/*
 * ErrorBox holds one underline segment's end points in control coordinates, plus an exclusion flag
 * and an optional link to a further segment. Boxes order by start point and then by finish point.
 * Each point compares Y before X through ErrorBoxesCalculator's coordinate comparison. ErrorInfo
 * pairs a box with a start and end character index.
 */
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Parser;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class ErrorBox : IComparable<ErrorBox> {
		Point start;
		Point finish;
		public ErrorBox(Point start, Point finish) {
			this.start = start;
			this.finish = finish;
		}
		public Point Start {
			get { return start; }
		}
		public Point Finish {
			get { return finish; }
		}
		public bool Excluded { get; set; }
		public ErrorBox Next { get; set; }
		/// <summary>
		/// A box starting at (50, 10) sorts before one at (5, 20), because Y is compared first.
		/// </summary>
		public int CompareTo(ErrorBox other) {
			int result = Compare(Start, other.start);
			if(result != 0) return result;
			return Compare(Finish, other.Finish);
		}
		int Compare(Point first, Point second) {
			int result = Compare(first.Y, second.Y);
			if(result != 0) return result;
			return Compare(first.X, second.X);
		}
		int Compare(double value1, double value2) {
			return ErrorBoxesCalculator.CompareCoordinates(value1, value2);
		}
	}
	internal class ErrorInfo {
		public ErrorInfo(ErrorBox box, int start, int end) {
			Box = box;
			Start = start;
			End = end;
		}
		public ErrorBox Box { get; private set; }
		public int Start { get; private set; }
		public int End { get; private set; }
	}
}
