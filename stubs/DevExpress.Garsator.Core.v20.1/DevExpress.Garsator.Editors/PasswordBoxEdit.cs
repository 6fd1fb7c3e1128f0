// Stand-in for the control suite's password editor (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public partial class PasswordBoxEdit : Control {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBoxEdit));
        public string Password {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }
    }
}
