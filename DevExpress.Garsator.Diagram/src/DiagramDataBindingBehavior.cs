/*
 * Exposes connector binding settings as dependency properties on a diagram data-binding behavior
 * and forwards connector events to subscribers. Changing the key, from or to member name, or the
 * layout kind, calls Refresh. A new ConnectorsSource is passed to the controller's
 * OnConnectorsSourceChanged instead. Both IDataBindingBehavior raise methods wrap the core
 * connector into a platform connector and run the handlers stored in the component's Events list.
 * They then copy the data item, which a handler may have replaced, back to the caller through the
 * ref parameter.
 */
namespace DevExpress.Garsator.Diagram {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq.Expressions;
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Diagram.Core;
	using DevExpress.Diagram.Core.Native;
	using DevExpress.Garsator.Diagram.Native;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Utils;
	[DiagramDataBindingControllerCustomBindingProperties]
	public class DiagramDataBindingBehavior : DiagramDataBindingBehaviorBase, IDataBindingBehavior {
		/// <summary>
		/// Typed view of the base controller. The cast relies on the controller being the one built
		/// by CreateController below, which always returns a DataBindingController.
		/// </summary>
		DataBindingController controller {
			get { return (DataBindingController)base.controller; }
		}
		#region Dependency Properties
		/// <summary>
		/// Every change to a member-name property triggers Refresh, so assigning several of them
		/// one after another refreshes once per changed value.
		/// </summary>
		public static readonly DependencyProperty ConnectorKeyMemberProperty = DependencyProperty.Register("ConnectorKeyMember", typeof(string), typeof(DiagramDataBindingBehavior),
			new PropertyMetadata(null, (d, e) => { ((DiagramDataBindingBehavior)d).Refresh(); }));
		public static readonly DependencyProperty ConnectorFromMemberProperty = DependencyProperty.Register("ConnectorFromMember", typeof(string), typeof(DiagramDataBindingBehavior),
			new PropertyMetadata(null, (d, e) => { ((DiagramDataBindingBehavior)d).Refresh(); }));
		public static readonly DependencyProperty ConnectorToMemberProperty = DependencyProperty.Register("ConnectorToMember", typeof(string), typeof(DiagramDataBindingBehavior),
			new PropertyMetadata(null, (d, e) => { ((DiagramDataBindingBehavior)d).Refresh(); }));
		/// <summary>
		/// Unlike the member-name properties, a new connector source goes straight to the
		/// controller without a full Refresh.
		/// </summary>
		public static readonly DependencyProperty ConnectorsSourceProperty = DependencyProperty.Register("ConnectorsSource", typeof(IEnumerable), typeof(DiagramDataBindingBehavior),
			new PropertyMetadata(null, (d, e) => { ((DiagramDataBindingBehavior)d).controller.OnConnectorsSourceChanged(); }));
		public static readonly DependencyProperty LayoutKindProperty = DependencyProperty.Register("LayoutKind", typeof(DiagramLayoutKind), typeof(DiagramDataBindingBehavior), new PropertyMetadata(default(DiagramLayoutKind),
			(d, e) => ((DiagramDataBindingBehavior)d).Refresh()));
		#endregion
		[DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehavior,ConnectorKeyMember"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Data)]
		public string ConnectorKeyMember {
			get { return (string)GetValue(ConnectorKeyMemberProperty); }
			set { SetValue(ConnectorKeyMemberProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehavior,ConnectorFromMember"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Data)]
		public string ConnectorFromMember {
			get { return (string)GetValue(ConnectorFromMemberProperty); }
			set { SetValue(ConnectorFromMemberProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehavior,ConnectorToMember"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Data)]
		public string ConnectorToMember {
			get { return (string)GetValue(ConnectorToMemberProperty); }
			set { SetValue(ConnectorToMemberProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehavior,ConnectorsSource"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Data)]
		public IEnumerable ConnectorsSource {
			get { return (IEnumerable)GetValue(ConnectorsSourceProperty); }
			set { SetValue(ConnectorsSourceProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehavior,LayoutKind"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Layout)]
		public DiagramLayoutKind LayoutKind {
			get { return (DiagramLayoutKind)GetValue(LayoutKindProperty); }
			set { SetValue(LayoutKindProperty, value); }
		}
		static void FixPropertyValues() {
		}
		internal override DataBindingControllerBase CreateController() {
			return new DataBindingController(this);
		}
		public event EventHandler<DiagramDiagramConnectorAddingEventArgs> DiagramConnectorAdding {
			add { Events.AddHandler(DiagramConnectorAddingEvent, value); }
			remove { Events.RemoveHandler(DiagramConnectorAddingEvent, value); }
		}
		/// <summary>
		/// Key under which DiagramConnectorAdding handlers are stored in the shared Events list. A
		/// separate key object per event keeps the two events' handler chains apart.
		/// </summary>
		static readonly object DiagramConnectorAddingEvent = new object();
		/// <summary>
		/// Handlers are looked up at raise time, so every subscription made before the call is
		/// included. With no handlers attached, the call does nothing.
		/// </summary>
		protected virtual void OnDiagramConnectorAdding(DiagramDiagramConnectorAddingEventArgs e) {
			EventHandler<DiagramDiagramConnectorAddingEventArgs> handler = (EventHandler<DiagramDiagramConnectorAddingEventArgs>)Events[DiagramConnectorAddingEvent];
			handler?.Invoke(this, e);
		}
		/// <summary>
		/// Handlers may cancel the addition or swap the data item. The data item left on the args
		/// is written back through dataItem even when the addition is cancelled. A set Cancel flag
		/// maps to CancelEventResult.Cancel, and anything else maps to Continue.
		/// </summary>
		CancelEventResult IDataBindingBehavior.RaiseDiagramConnectorAdding(IDiagramConnector connector, object from, object to, ref object dataItem) {
			var args = new DiagramDiagramConnectorAddingEventArgs(connector.ToPlatformConnector(), from, to, dataItem);
			OnDiagramConnectorAdding(args);
			dataItem = args.DataItem;
			return args.Cancel ? CancelEventResult.Cancel : CancelEventResult.Continue;
		}
		/// <summary>
		/// Hidden from designers and code completion, but still raised through
		/// IDataBindingBehavior.RaiseDiagramConnectorAdded.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler<DiagramDiagramConnectorAddedEventArgs> DiagramConnectorAdded {
			add { Events.AddHandler(DiagramConnectorAddedEvent, value); }
			remove { Events.RemoveHandler(DiagramConnectorAddedEvent, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		static readonly object DiagramConnectorAddedEvent = new object();
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual void OnDiagramConnectorAdded(DiagramDiagramConnectorAddedEventArgs e) {
			EventHandler<DiagramDiagramConnectorAddedEventArgs> handler = (EventHandler<DiagramDiagramConnectorAddedEventArgs>)Events[DiagramConnectorAddedEvent];
			handler?.Invoke(this, e);
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		void IDataBindingBehavior.RaiseDiagramConnectorAdded(IDiagramConnector connector, ref object dataItem) {
			var args = new DiagramDiagramConnectorAddedEventArgs(connector.ToPlatformConnector(), dataItem);
			OnDiagramConnectorAdded(args);
			dataItem = args.DataItem;
		}
	}
}
