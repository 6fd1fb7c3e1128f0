using DevExpress.Garsator.Accordion;
using Xunit;

namespace Tests {
    public class Part008Tests {
        [Fact]
        public void OnlyTheTwoBuiltInMenuNamesCountAsDefault() {
            Assert.True(DefaultMenuItemNames.IsDefaultName("bSeparator"));
            Assert.True(DefaultMenuItemNames.IsDefaultName("bgMenuButtonsGroup"));
        }

        [Fact]
        public void DefaultNameMatchingIsExactAndCaseSensitive() {
            Assert.False(DefaultMenuItemNames.IsDefaultName("bseparator"));
            Assert.False(DefaultMenuItemNames.IsDefaultName("bSeparator "));
            Assert.False(DefaultMenuItemNames.IsDefaultName(null));
        }
    }
}
