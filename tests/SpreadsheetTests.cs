/*
 * Checks LinePatternProvider's dash patterns: Thin has no dash entry and gets the one-element
 * solid pattern, and SlantDashDot reuses DashDot's segments.
 */
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Internal;
using Xunit;

namespace Tests {
    public class SpreadsheetTests {
        [Fact]
        public void BorderStyleWithoutDashTableEntryGetsSolidPattern() {
            Assert.Equal(new float[] { 1 }, LinePatternProvider.GetPattern(XlBorderLineStyle.Thin));
        }

        [Fact]
        public void SlantDashDotSharesTheDashDotSegments() {
            // Assert.Equal compares the arrays element by element, so equal values pass even if
            // they are different instances.
            Assert.Equal(LinePatternProvider.GetPattern(XlBorderLineStyle.DashDot), LinePatternProvider.GetPattern(XlBorderLineStyle.SlantDashDot));
        }
    }
}
