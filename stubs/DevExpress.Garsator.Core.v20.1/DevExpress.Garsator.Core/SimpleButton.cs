// Stand-in for the control suite's button (absent framework), built on WPF's ToggleButton; it only toggles when ButtonKind is Toggle.
using System.Windows.Controls.Primitives;

namespace DevExpress.Garsator.Core
{
    public partial class SimpleButton : ToggleButton
    {
        public ButtonKind ButtonKind { get; set; }

        protected override void OnToggle()
        {
            if (ButtonKind == ButtonKind.Toggle)
                base.OnToggle();
        }
    }
}
