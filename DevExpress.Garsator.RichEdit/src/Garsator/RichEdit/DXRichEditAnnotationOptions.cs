/*
 * Exposes an AnnotationOptions source as WPF dependency properties: ShowAllAuthors and Author,
 * plus child option objects for comments and tracked changes. Setting a scalar property first runs
 * its coerce callback, which pushes the value into Source and may return Source's own value
 * instead. The changed callback then copies the result into CommentsOptions. The child objects are
 * bound to Source.Comments and Source.TrackChanges whenever they are replaced or the source
 * changes, and they are invalidated along with this object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.Garsator.Office;
using DevExpress.IxriVik;
using DevExpress.IxriVik.API.Native;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditAnnotationOptions : DXRichEditOptionsBase<AnnotationOptions> {
		/// <summary>
		/// Yields null when no source is attached yet.
		/// </summary>
		public IList<string> VisibleAuthors { get { return Source?.VisibleAuthors; } }
		/// <summary>
		/// Each instance creates its own child option objects, so CommentsOptions and
		/// TrackChangesOptions are non-null unless set to null later. The changed callbacks they
		/// trigger skip SetSource while Source is still null; OnSourceChanged binds them later.
		/// </summary>
		public DXRichEditAnnotationOptions() {
			SetCurrentValue(CommentsOptionsProperty, new DXRichEditCommentOptions());
			SetCurrentValue(TrackChangesOptionsProperty, new DXRichEditTrackChangesOptions());
		}
		#region ShowAllAuthors
		public static readonly System.Windows.DependencyProperty ShowAllAuthorsProperty =
			System.Windows.DependencyProperty.Register(
				"ShowAllAuthors",
				typeof(Boolean),
				typeof(DXRichEditAnnotationOptions),
				new System.Windows.FrameworkPropertyMetadata(true,
					(d, e) => ((DXRichEditAnnotationOptions)d).OnShowAllAuthorsChanged((Boolean)e.OldValue, (Boolean)e.NewValue),
					(d, v) => ((DXRichEditAnnotationOptions)d).OnShowAllAuthorsCoerceValue((Boolean)v)
				)
			);
		/// <summary>
		/// Runs with the already coerced value, so CommentsOptions mirrors what Source accepted.
		/// </summary>
		void OnShowAllAuthorsChanged(Boolean oldValue, Boolean newValue) {
			CommentsOptions.ShowAllAuthors = newValue;
		}
		/// <summary>
		/// When UpdateSourceProperty returns true, the value read back from Source wins over the
		/// requested one. For example, if Source rejects false and keeps true, the property ends up
		/// true. Otherwise the value is kept as requested.
		/// </summary>
		object OnShowAllAuthorsCoerceValue(Boolean value) {
			if(UpdateSourceProperty(() => Source.ShowAllAuthors = value))
				return Source.ShowAllAuthors;
			return value;
		}
		[DescriptionAttribute("Specifies whether to show annotations (comments and tracked changes) from all authors."), ]
		public Boolean ShowAllAuthors {
			get { return (Boolean)GetValue(ShowAllAuthorsProperty); }
			set { SetValue(ShowAllAuthorsProperty, value); }
		}
		#endregion
		#region Author
		public static readonly System.Windows.DependencyProperty AuthorProperty =
			System.Windows.DependencyProperty.Register(
				"Author",
				typeof(String),
				typeof(DXRichEditAnnotationOptions),
				new System.Windows.FrameworkPropertyMetadata(string.Empty,
					(d, e) => ((DXRichEditAnnotationOptions)d).OnAuthorChanged((String)e.OldValue, (String)e.NewValue),
					(d, v) => ((DXRichEditAnnotationOptions)d).OnAuthorCoerceValue((String)v)
				)
			);
		void OnAuthorChanged(String oldValue, String newValue) {
			CommentsOptions.Author = newValue;
		}
		/// <summary>
		/// Same pattern as ShowAllAuthors: the author string read back from Source takes precedence
		/// when the update goes through.
		/// </summary>
		object OnAuthorCoerceValue(String value) {
			if(UpdateSourceProperty(() => Source.Author = value))
				return Source.Author;
			return value;
		}
		[DescriptionAttribute("Specifies the annotations' author.")]
		public String Author {
			get { return (String)GetValue(AuthorProperty); }
			set { SetValue(AuthorProperty, value); }
		}
		#endregion
		#region CommentsOptions
		public static readonly System.Windows.DependencyProperty CommentsOptionsProperty =
			System.Windows.DependencyProperty.Register(
				"CommentsOptions",
				typeof(DXRichEditCommentOptions),
				typeof(DXRichEditAnnotationOptions),
				new System.Windows.FrameworkPropertyMetadata(
					(d, e) => ((DXRichEditAnnotationOptions)d).OnCommentsOptionsChanged((DXRichEditCommentOptions)e.OldValue, (DXRichEditCommentOptions)e.NewValue),
					(d, v) => ((DXRichEditAnnotationOptions)d).OnCommentsOptionsCoerceValue((DXRichEditCommentOptions)v)
				)
			);
		/// <summary>
		/// The replaced object is invalidated so it stops tracking the source. The new one is bound
		/// only when both Source and Source.Comments exist.
		/// </summary>
		void OnCommentsOptionsChanged(DXRichEditCommentOptions oldValue, DXRichEditCommentOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				CommentOptions source = Source.Comments;
				if(source != null)
					newValue.SetSource(source);
			}			
		}
		object OnCommentsOptionsCoerceValue(DXRichEditCommentOptions value) {
			return value;
		}
		[DescriptionAttribute("Gets or sets options for displaying comments in a document. This is a dependency property.")]		
		public DXRichEditCommentOptions CommentsOptions {
			get { return (DXRichEditCommentOptions)GetValue(CommentsOptionsProperty); }
			set { SetValue(CommentsOptionsProperty, value); }
		}
		#endregion
		#region TrackChangesOptions
		public static readonly System.Windows.DependencyProperty TrackChangesOptionsProperty =
			System.Windows.DependencyProperty.Register(
				"TrackChangesOptions",
				typeof(DXRichEditTrackChangesOptions),
				typeof(DXRichEditAnnotationOptions),
				new System.Windows.FrameworkPropertyMetadata(
					(d, e) => ((DXRichEditAnnotationOptions)d).OnTrackChangesOptionsChanged((DXRichEditTrackChangesOptions)e.OldValue, (DXRichEditTrackChangesOptions)e.NewValue),
					(d, v) => ((DXRichEditAnnotationOptions)d).OnTrackChangesOptionsCoerceValue((DXRichEditTrackChangesOptions)v)
				)
			);
		/// <summary>
		/// Mirrors OnCommentsOptionsChanged for the tracked-changes child and Source.TrackChanges.
		/// </summary>
		void OnTrackChangesOptionsChanged(DXRichEditTrackChangesOptions oldValue, DXRichEditTrackChangesOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				TrackChangesOptions source = Source.TrackChanges;
				if(source != null)
					newValue.SetSource(source);
			}			
		}
		object OnTrackChangesOptionsCoerceValue(DXRichEditTrackChangesOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to Track Changes options. This is a dependency property.")]		
		public DXRichEditTrackChangesOptions TrackChangesOptions {
			get { return (DXRichEditTrackChangesOptions)GetValue(TrackChangesOptionsProperty); }
			set { SetValue(TrackChangesOptionsProperty, value); }
		}
		#endregion
		/// <summary>
		/// BeginUpdate/EndUpdate wrap both assignments so Source handles them as one batch rather
		/// than two separate changes.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ShowAllAuthors = this.ShowAllAuthors;
			Source.Author = this.Author;
			Source.EndUpdate();
		}
		/// <summary>
		/// Pulls the current values from Source back into the dependency properties, the reverse
		/// direction of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ShowAllAuthorsProperty, Source.ShowAllAuthors);
			SetPropertyValue(AuthorProperty, Source.Author);
		}
		/// <summary>
		/// Base handling runs first, then both children are rebound. This assumes Source and both
		/// child objects are non-null here.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			CommentsOptions.SetSource(Source.Comments);
			TrackChangesOptions.SetSource(Source.TrackChanges);
		}
		/// <summary>
		/// Invalidation cascades to both children so none keeps referencing the old source.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			CommentsOptions.Invalidate();
			TrackChangesOptions.Invalidate();
		}
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable cloning needs a fresh instance, and the constructor gives that clone its own
		/// child option objects.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditAnnotationOptions();
		}
	}
}
