/*
 * Keeps a diagram container in step with a header element. Each time the header's size changes,
 * its Padding value is copied to the container. If AllowAutoMinWidth is set, the container's
 * MinWidth also becomes the header's desired width. The handler is hooked on attach and unhooked
 * on detach, and without a Container it does nothing.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ContainerHeaderBehavior : Behavior<FrameworkElement> {
		public static readonly DependencyProperty PaddingProperty;
		public static readonly DependencyProperty ContainerProperty;
		public static readonly DependencyProperty AllowAutoMinWidthProperty;

		/// <summary>
		/// Padding defaults to a zero thickness, Container to null and AllowAutoMinWidth to true.
		/// </summary>
		static ContainerHeaderBehavior() {
			DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<ContainerHeaderBehavior>.New()
				.Register(d => d.Padding, out PaddingProperty, default(Thickness))
				.Register(d => d.Container, out ContainerProperty, null)
                .Register(d => d.AllowAutoMinWidth, out AllowAutoMinWidthProperty, true);
		}

        public Thickness Padding {
			get => (Thickness)GetValue(PaddingProperty);
			set => SetValue(PaddingProperty, value);
		}

		public DiagramContainer Container {
			get => (DiagramContainer)GetValue(ContainerProperty);
			set => SetValue(ContainerProperty, value);
		}

		public bool AllowAutoMinWidth {
			get => (bool)GetValue(AllowAutoMinWidthProperty);
			set => SetValue(AllowAutoMinWidthProperty, value);
		}

		protected override void OnAttached() {
			base.OnAttached();
            AssociatedObject.SizeChanged += OnAssociatedObjectSizeChanged;
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.SizeChanged -= OnAssociatedObjectSizeChanged;
        }

        private void OnAssociatedObjectSizeChanged(object sender, SizeChangedEventArgs e) {
            if(Container == null) {
                return;
            }

            // Padding is copied on every size change, even when it has not changed.
            Container.Padding = Padding;

			if(AllowAutoMinWidth) {
				// DesiredSize is the measured size, so a header that measures 180 wide keeps the
				// container from getting narrower than 180.
				Container.MinWidth = AssociatedObject.DesiredSize.Width;
            }
        }
    }
}
