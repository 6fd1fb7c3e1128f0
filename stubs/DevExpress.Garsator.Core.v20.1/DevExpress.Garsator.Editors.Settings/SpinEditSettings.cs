// Stand-in for the control suite's spin editor settings for grid columns (absent framework); Mask is the column's display format.
namespace DevExpress.Garsator.Editors.Settings
{
    public partial class SpinEditSettings : BaseEditSettings
    {
        public string Mask { get; set; }
        public bool MaskUseAsDisplayFormat { get; set; }
    }
}
