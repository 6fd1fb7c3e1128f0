/*
 * Holds the two reserved menu item names and checks whether a name is one of them, using
 * case-sensitive ordinal string equality.
 */
using System.Collections.Generic;
namespace DevExpress.Garsator.Accordion {
    public static class DefaultMenuItemNames {
        public static bool IsDefaultName(string name) {
            return new List<string> { Separator, MenuButtonsGroup }.Contains(name);
        }
        public static string Separator { get { return "bSeparator"; } }
        public static string MenuButtonsGroup { get { return "bgMenuButtonsGroup"; } }
    }
}
