// Stand-in for the control suite's grid column generation mode (absent framework).
namespace DevExpress.Garsator.Grid
{
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew
    }
}
