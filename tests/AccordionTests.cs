/*
 * Checks that DefaultMenuItemNames.IsDefaultName accepts exactly two built-in menu item names and
 * nothing else.
 */
using DevExpress.Garsator.Accordion;
using Xunit;

namespace Tests {
    public class AccordionTests {
        [Fact]
        public void OnlyTheTwoBuiltInMenuNamesCountAsDefaultMatchedExactly() {
            Assert.True(DefaultMenuItemNames.IsDefaultName("bSeparator"));
            Assert.True(DefaultMenuItemNames.IsDefaultName("bgMenuButtonsGroup"));
            // Case and trailing whitespace both matter, so the match is case-sensitive and
            // untrimmed; null gives false instead of throwing.
            Assert.False(DefaultMenuItemNames.IsDefaultName("bseparator"));
            Assert.False(DefaultMenuItemNames.IsDefaultName("bSeparator "));
            Assert.False(DefaultMenuItemNames.IsDefaultName(null));
        }
    }
}
