// Stand-in for the control suite's badge content presenter (absent framework), built on WPF's ContentPresenter.
using System;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class BadgeContentPresenter : ContentPresenter {
        public static readonly DependencyProperty ContentFormatProviderProperty = DependencyProperty.Register("ContentFormatProvider", typeof(IFormatProvider), typeof(BadgeContentPresenter));
    }
}
