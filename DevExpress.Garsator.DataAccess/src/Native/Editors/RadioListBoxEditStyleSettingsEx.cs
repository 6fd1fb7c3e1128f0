/*
 * Builds a list item container style that combines the base settings' style with the setters from
 * the list control's own ItemContainerStyle. Only setters are merged, so triggers and resources of
 * either style are not carried into the result.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class RadioListBoxEditStyleSettingsEx : RadioListBoxEditStyleSettings {
        protected override Style GetItemContainerStyle(ListBoxEdit control) {
            Style result = base.GetItemContainerStyle(control);
            // When the control has no ItemContainerStyle, the base style is returned unchanged and
            // no new Style is built.
            if(control.ItemContainerStyle == null)
                return result;

            // The new style keeps the base style's TargetType and BasedOn. The base setters are
            // added first and the control's setters after them.
            Style newStyle = new Style(result.TargetType, result.BasedOn);
            foreach(SetterBase setter in result.Setters) {
                newStyle.Setters.Add(setter);
            }
            foreach(SetterBase setter in control.ItemContainerStyle.Setters) {
                newStyle.Setters.Add(setter);
            }
            return newStyle;
        }
    }
}
