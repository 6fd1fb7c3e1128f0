// Stand-in for the control suite's password editor (absent framework), a ContentControl holding WPF's PasswordBox; Text is the typed password.
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows;
namespace DevExpress.Garsator.Editors
{
    public partial class PasswordBoxEdit : ContentControl
    {
        private readonly PasswordBox caixa = new PasswordBox();

        public PasswordBoxEdit()
        {
            Content = caixa;
        }

        public string Text
        {
            get { return caixa.Password; }
            set { caixa.Password = value; }
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
                caixa.Focus();
        }
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBoxEdit));
        /// <summary>
        /// Not linked to the inner box, so typing leaves it unchanged; the library's Password holds
        /// the typed password.
        /// </summary>
        public string Password {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }
    }
}
