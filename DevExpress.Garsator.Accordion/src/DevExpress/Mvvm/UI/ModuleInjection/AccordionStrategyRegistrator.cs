/*
 * Each method registers, with the default strategy manager, a selector strategy that pairs one
 * accordion target type with its wrapper, so module injection can fill and select through
 * AccordionControl or AccordionItem.
 */
using System.Runtime.CompilerServices;
using DevExpress.Garsator.Accordion;

namespace DevExpress.Mvvm.UI.ModuleInjection {
    public static class AccordionStrategyRegistrator {
        public static void RegisterAccordionControlStrategy() {
            StrategyManager.Default.RegisterStrategy<AccordionControl, SelectorStrategy<AccordionControl, AccordionControlWrapper>>();
        }
        public static void RegisterAccordionItemStrategy() {
            StrategyManager.Default.RegisterStrategy<AccordionItem, SelectorStrategy<AccordionItem, AccordionItemWrapper>>();
        }
    }
}
