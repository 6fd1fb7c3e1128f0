/*
 * Declares a templated control carrying eight navigation commands and an orientation for a
 * resource navigator. The commands cover first, previous page, previous, next, next page and last,
 * plus a pair named plus and minus. The control holds these values for its template to bind; it
 * runs none of the commands and does not hide any button itself. Callers must assign the commands,
 * since each starts as null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Scheduling.Visual {
	public class ResourceNavigator : Control {
		public static readonly DependencyProperty FirstCommandProperty;
		public static readonly DependencyProperty PrevPageCommandProperty;
		public static readonly DependencyProperty PrevCommandProperty;
		public static readonly DependencyProperty NextCommandProperty;
		public static readonly DependencyProperty NextPageCommandProperty;
		public static readonly DependencyProperty LastCommandProperty;
		public static readonly DependencyProperty PlusCommandProperty;
		public static readonly DependencyProperty MinusCommandProperty;
		public static readonly DependencyProperty OrientationProperty;
		public ICommand FirstCommand {
			get { return (ICommand)GetValue(FirstCommandProperty); }
			set { SetValue(FirstCommandProperty, value); }
		}
		public ICommand PrevPageCommand {
			get { return (ICommand)GetValue(PrevPageCommandProperty); }
			set { SetValue(PrevPageCommandProperty, value); }
		}
		public ICommand PrevCommand {
			get { return (ICommand)GetValue(PrevCommandProperty); }
			set { SetValue(PrevCommandProperty, value); }
		}
		public ICommand NextCommand {
			get { return (ICommand)GetValue(NextCommandProperty); }
			set { SetValue(NextCommandProperty, value); }
		}
		public ICommand NextPageCommand {
			get { return (ICommand)GetValue(NextPageCommandProperty); }
			set { SetValue(NextPageCommandProperty, value); }
		}
		public ICommand LastCommand {
			get { return (ICommand)GetValue(LastCommandProperty); }
			set { SetValue(LastCommandProperty, value); }
		}
		public ICommand PlusCommand {
			get { return (ICommand)GetValue(PlusCommandProperty); }
			set { SetValue(PlusCommandProperty, value); }
		}
		public ICommand MinusCommand {
			get { return (ICommand)GetValue(MinusCommandProperty); }
			set { SetValue(MinusCommandProperty, value); }
		}
		/// <summary>
		/// Defaults to Horizontal; the template decides how the orientation is used.
		/// </summary>
		public Orientation Orientation {
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
		static ResourceNavigator() {
			DependencyPropertyRegistrator<ResourceNavigator>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(HitTestBehavior.HitTestFilterBehaviorProperty, HitTestFilterBehavior.Continue)
				.Register(x => x.FirstCommand, out FirstCommandProperty, (ICommand)null)
				.Register(x => x.PrevPageCommand, out PrevPageCommandProperty, (ICommand)null)
				.Register(x => x.PrevCommand, out PrevCommandProperty, (ICommand)null)
				.Register(x => x.NextCommand, out NextCommandProperty, (ICommand)null)
				.Register(x => x.NextPageCommand, out NextPageCommandProperty, (ICommand)null)
				.Register(x => x.LastCommand, out LastCommandProperty, (ICommand)null)
				.Register(x => x.PlusCommand, out PlusCommandProperty, (ICommand)null)
				.Register(x => x.MinusCommand, out MinusCommandProperty, (ICommand)null)
				.Register(x => x.Orientation, out OrientationProperty, Orientation.Horizontal);
		}
	}
}
