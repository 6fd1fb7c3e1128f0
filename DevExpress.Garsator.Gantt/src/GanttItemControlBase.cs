/*
 * Makes a control's UserStyle dependency property drive its Style. A non-null value is copied into
 * Style, and null clears the local Style value.
 */
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Gantt {
    public abstract class GanttItemControlBase : Control {
        [DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, NonBrowsable = true)]
        public static readonly DependencyProperty UserStyleProperty;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Style UserStyle { get { return (Style)GetValue(UserStyleProperty); } set { SetValue(UserStyleProperty, value); } }

        static GanttItemControlBase() {
            DependencyPropertyRegistrator<GanttItemControlBase>.New()
                .Register(x => x.UserStyle, out UserStyleProperty, (Style)null, x => x.UpdateStyle());
        }

        /// <summary>
        /// Runs after every UserStyle change through the callback registered in the static
        /// constructor. Clearing the local value lets Style come from its other sources instead of
        /// holding a local null.
        /// </summary>
        void UpdateStyle() {
            if(UserStyle == null) {
                ClearValue(StyleProperty);
                return;
            }
            Style = UserStyle;
        }
    }
}
