// Stand-in for the code view's text span value (absent framework).
using System;
namespace DevExpress.Garsator.CodeView {
    public struct Span : IComparable<Span> {
        public Span(int start, int length) { }
        public static Span Empty { get; }
        public int Start { get; }
        public int Length { get; }
        public int End { get; }
        public bool IsEmpty { get; }
        public static Span FromBounds(int start, int end) { return default; }
        public int CompareTo(Span other) { return default; }
        public static bool operator ==(Span left, Span right) { return default; }
        public static bool operator !=(Span left, Span right) { return default; }
    }
}
