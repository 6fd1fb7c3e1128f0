// Stand-in for the control suite's button kind (absent framework): how a SimpleButton behaves on click.
namespace DevExpress.Garsator.Core
{
    public enum ButtonKind
    {
        Simple,
        Toggle
    }
}
