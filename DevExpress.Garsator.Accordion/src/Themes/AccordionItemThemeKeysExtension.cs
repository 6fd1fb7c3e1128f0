/*
 * Specializes ThemeKeyExtensionBase for AccordionItemThemeKeys and adds no members of its own.
 */
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Utils.Themes;
using System.Windows;

namespace DevExpress.Garsator.Accordion.Themes {
	public class AccordionItemThemeKeysExtension : ThemeKeyExtensionBase<AccordionItemThemeKeys> {
	}
}
