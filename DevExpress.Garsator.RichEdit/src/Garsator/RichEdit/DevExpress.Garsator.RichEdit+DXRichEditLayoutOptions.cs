/*
 * Groups the layout options of three editor views, draft, print layout and simple, as child
 * Freezable option objects held in dependency properties. The class has no scalar settings of its
 * own, so its update overrides do nothing and synchronisation is delegated to the children. When
 * Source changes, each child is bound to the matching sub-object of Source through SetSource, and
 * Invalidate cascades from this object to the children. Replacing a child through its property
 * invalidates the old one and binds the new one to Source. The draft and simple children also have
 * their SpecialPropertyChanged events re-raised as this object's own.
 */
namespace DevExpress.Garsator.RichEdit {
    using DevExpress.IxriVik;
    using System;
    using System.ComponentModel;
    using System.Windows;

    public class DXRichEditLayoutOptions : DXRichEditOptionsBase<RichEditLayoutOptions> {
        /// <summary>
        /// Each instance builds its own three children here rather than through metadata defaults,
        /// because a reference-type default in metadata would be one object shared by every
        /// instance. SetCurrentValue changes the value without making it a local value, so a
        /// binding or style set on these properties still takes effect. Each call also runs the
        /// matching change handler below.
        /// </summary>
        public DXRichEditLayoutOptions() {
            SetCurrentValue(DraftViewOptionsProperty, new DXRichEditDraftViewLayoutOptions());
            SetCurrentValue(PrintLayoutViewOptionsProperty, new DXRichEditPrintLayoutViewLayoutOptions());
            SetCurrentValue(SimpleViewOptionsProperty, new DXRichEditSimpleViewLayoutOptions());
        }

        /// <summary>
        /// Swaps a draft-view child. The outgoing child is invalidated and stops forwarding
        /// SpecialPropertyChanged. The incoming child starts forwarding and is bound to
        /// Source.DraftView at once when both exist. Frozen instances are skipped for the event
        /// wiring only; they are still invalidated and bound.
        /// </summary>
        private void OnDraftViewOptionsChanged(DXRichEditDraftViewLayoutOptions oldValue, DXRichEditDraftViewLayoutOptions newValue) {
            if(oldValue != null) {
                oldValue.Invalidate();
                if(!oldValue.IsFrozen)
                    oldValue.SpecialPropertyChanged -= onSpecialPropertyChanged;
            }
            if(newValue != null) {
                if(!newValue.IsFrozen)
                    newValue.SpecialPropertyChanged += onSpecialPropertyChanged;
                // Without a Source the new child stays unbound until OnSourceChanged hands it
                // Source.DraftView.
                if(Source != null) {
                    DraftViewLayoutOptions opt = Source.DraftView;
                    if(opt != null)
                        newValue.SetSource(opt);
                }
            }
        }

        /// <summary>
        /// No coercion; the value, null included, is stored exactly as given.
        /// </summary>
        private object OnDraftViewOptionsCoerceValue(DXRichEditDraftViewLayoutOptions value) {
            return value;
        }

        [Description("Provides access to the DraftView layout options. This is a dependency property.")]
        public DXRichEditDraftViewLayoutOptions DraftViewOptions {
            get { return (DXRichEditDraftViewLayoutOptions)GetValue(DraftViewOptionsProperty); }
            set { SetValue(DraftViewOptionsProperty, value); }
        }

        /// <summary>
        /// Same swap as for the draft view, except that no SpecialPropertyChanged handler is
        /// attached to or removed from this child.
        /// </summary>
        private void OnPrintLayoutViewOptionsChanged(DXRichEditPrintLayoutViewLayoutOptions oldValue, DXRichEditPrintLayoutViewLayoutOptions newValue) {
            if(oldValue != null)
                oldValue.Invalidate();
            if(newValue != null && Source != null) {
                PrintLayoutViewLayoutOptions opt = Source.PrintLayoutView;
                if(opt != null)
                    newValue.SetSource(opt);
            }
        }

        private object OnPrintLayoutViewOptionsCoerceValue(DXRichEditPrintLayoutViewLayoutOptions value) {
            return value;
        }

        [Description("Provides access to the PrintLayoutView layout options. This is a dependency property.")]
        public DXRichEditPrintLayoutViewLayoutOptions PrintLayoutViewOptions {
            get { return (DXRichEditPrintLayoutViewLayoutOptions)GetValue(PrintLayoutViewOptionsProperty); }
            set { SetValue(PrintLayoutViewOptionsProperty, value); }
        }

        /// <summary>
        /// Mirrors the draft-view handler, using Source.SimpleView as the sub-object to bind.
        /// </summary>
        private void OnSimpleViewOptionsChanged(DXRichEditSimpleViewLayoutOptions oldValue, DXRichEditSimpleViewLayoutOptions newValue) {
            if(oldValue != null) {
                oldValue.Invalidate();
                if(!oldValue.IsFrozen)
                    oldValue.SpecialPropertyChanged -= onSpecialPropertyChanged;
            }
            if(newValue != null) {
                if(!newValue.IsFrozen)
                    newValue.SpecialPropertyChanged += onSpecialPropertyChanged;
                if(Source != null) {
                    SimpleViewLayoutOptions opt = Source.SimpleView;
                    if(opt != null)
                        newValue.SetSource(opt);
                }
            }
        }

        private object OnSimpleViewOptionsCoerceValue(DXRichEditSimpleViewLayoutOptions value) {
            return value;
        }

        [Description("Provides access to the SimpleView layout options. This is a dependency property.")]
        public DXRichEditSimpleViewLayoutOptions SimpleViewOptions {
            get { return (DXRichEditSimpleViewLayoutOptions)GetValue(SimpleViewOptionsProperty); }
            set { SetValue(SimpleViewOptionsProperty, value); }
        }

        /// <summary>
        /// Nothing to copy in either direction, since this object has no scalar properties; each
        /// child keeps itself in step with its own sub-object of Source.
        /// </summary>
        protected override void UpdateSourceProperties() {
            return;
        }

        protected override void UpdateOwnProperties() {
            return;
        }

        /// <summary>
        /// base.OnSourceChanged runs first, then each child receives the matching view object from
        /// the new Source. This relies on Source and all three child properties being non-null at
        /// this point.
        /// </summary>
        protected override void OnSourceChanged() {
            base.OnSourceChanged();
            DraftViewOptions.SetSource(Source.DraftView);
            PrintLayoutViewOptions.SetSource(Source.PrintLayoutView);
            SimpleViewOptions.SetSource(Source.SimpleView);
        }

        /// <summary>
        /// The base state is invalidated first, then each of the three children in turn.
        /// </summary>
        protected internal override void Invalidate() {
            base.Invalidate();
            DraftViewOptions.Invalidate();
            PrintLayoutViewOptions.Invalidate();
            SimpleViewOptions.Invalidate();
        }

        /// <summary>
        /// Re-raises a child's SpecialPropertyChanged from this object, so listeners on the layout
        /// options see changes made inside the draft and simple view options; the child's sender
        /// and event arguments are not passed on.
        /// </summary>
        void onSpecialPropertyChanged(object sender, System.EventArgs e) {
            RaiseSpecialPropertyChanged();
        }

        /// <summary>
        /// Gives Freezable cloning a fresh instance of this type; its constructor creates three new
        /// children before WPF copies the property values across.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditLayoutOptions();
        }

        /// <summary>
        /// The metadata default is null; the constructor supplies the actual child objects for
        /// every instance.
        /// </summary>
        public static readonly DependencyProperty DraftViewOptionsProperty =
            DependencyProperty.Register("DraftViewOptions", typeof(DXRichEditDraftViewLayoutOptions), typeof(DXRichEditLayoutOptions),
                new FrameworkPropertyMetadata(null,
                    (d, e) => ((DXRichEditLayoutOptions)d).OnDraftViewOptionsChanged((DXRichEditDraftViewLayoutOptions)e.OldValue, (DXRichEditDraftViewLayoutOptions)e.NewValue),
                    (d, v) => ((DXRichEditLayoutOptions)d).OnDraftViewOptionsCoerceValue((DXRichEditDraftViewLayoutOptions)v)
                ));
        public static readonly DependencyProperty PrintLayoutViewOptionsProperty =
            DependencyProperty.Register("PrintLayoutViewOptions", typeof(DXRichEditPrintLayoutViewLayoutOptions), typeof(DXRichEditLayoutOptions),
                new FrameworkPropertyMetadata(null,
                    (d, e) => ((DXRichEditLayoutOptions)d).OnPrintLayoutViewOptionsChanged((DXRichEditPrintLayoutViewLayoutOptions)e.OldValue, (DXRichEditPrintLayoutViewLayoutOptions)e.NewValue),
                    (d, v) => ((DXRichEditLayoutOptions)d).OnPrintLayoutViewOptionsCoerceValue((DXRichEditPrintLayoutViewLayoutOptions)v)
                ));
        public static readonly DependencyProperty SimpleViewOptionsProperty =
            DependencyProperty.Register("SimpleViewOptions", typeof(DXRichEditSimpleViewLayoutOptions), typeof(DXRichEditLayoutOptions),
                new FrameworkPropertyMetadata(null,
                    (d, e) => ((DXRichEditLayoutOptions)d).OnSimpleViewOptionsChanged((DXRichEditSimpleViewLayoutOptions)e.OldValue, (DXRichEditSimpleViewLayoutOptions)e.NewValue),
                    (d, v) => ((DXRichEditLayoutOptions)d).OnSimpleViewOptionsCoerceValue((DXRichEditSimpleViewLayoutOptions)v)
                ));
    }
}
