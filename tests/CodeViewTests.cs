/*
 * Tests the code view's string extensions: GetLineBreakPos finds the first line break and reports
 * its kind and any tabs before it, and GetTokens splits text on delimiters.
 */
using DevExpress.Garsator.CodeView;
using Xunit;

namespace Tests {
    public class CodeViewTests {
        [Fact]
        public void LineBreakPositionReportsBreakKindAndTabsBeforeIt() {
            // The \r sits at index 3, and the tab at index 1 sets hasTabs.
            Assert.Equal(3, "a\tb\r\nc".GetLineBreakPos(0, out var linebreak, out var hasTabs));
            Assert.Equal("\r\n", linebreak);
            Assert.True(hasTabs);

            // A \n followed by \r is taken as one two-character break starting at index 1.
            Assert.Equal(1, "x\n\ry".GetLineBreakPos(0, out linebreak, out hasTabs));
            Assert.Equal("\n\r", linebreak);
            Assert.False(hasTabs);

            Assert.Equal(-1, "abc".GetLineBreakPos(0, out linebreak, out hasTabs));
            Assert.Null(linebreak);
        }

        [Fact]
        public void TokensSplitOnDelimitersAndKeepTheLineBreakTailWhole() {
            // The tab is its own token, but the break and the text after it stay together as
            // "\r\nc".
            Assert.Equal(new[] { "a", "\t", "b", "\r\nc" }, "a\tb\r\nc".GetTokens());
            Assert.Equal(new[] { "x", "=", "1", ";" }, "x=1;".GetTokens());
            // An empty string yields one empty token, not an empty array.
            Assert.Equal(new[] { string.Empty }, string.Empty.GetTokens());

            Assert.True("\r\n".IsReturn());
            Assert.False("\r\n".IsWhitespace());
            Assert.True(" \t".IsWhitespace());
            Assert.False("x".IsWhitespace());
        }
    }
}
