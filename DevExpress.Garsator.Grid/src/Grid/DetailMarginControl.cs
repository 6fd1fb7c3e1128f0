/*
 * Detail header part that passes its own type to SetDefaultStyleKey and adds IsTop, a bool
 * dependency property stored through GetValue and SetValue.
 */
using System.Windows;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
    public class DetailMarginControl : DetailHeaderControlBase {
        /// <summary>
        /// The metadata default is true, so an instance that never sets IsTop reads as true.
        /// </summary>
        public static readonly DependencyProperty IsTopProperty = DependencyProperty.Register("IsTop", typeof(bool), typeof(DetailMarginControl), new PropertyMetadata(true));
        public DetailMarginControl() {
            this.SetDefaultStyleKey(typeof(DetailMarginControl));
        }
        public bool IsTop {
            get { return (bool)GetValue(IsTopProperty); }
            set { SetValue(IsTopProperty, value); }
        }
    }
}
