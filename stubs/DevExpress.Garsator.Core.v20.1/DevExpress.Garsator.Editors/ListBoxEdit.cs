// Stand-in for the control suite's list box editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ListBoxEdit : BaseEdit {
        public string ValueMember { get; set; }
        public System.Windows.DataTemplate ItemTemplate { get; set; }
    }
}
