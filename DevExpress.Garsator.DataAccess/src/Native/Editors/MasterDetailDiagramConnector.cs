/*
 * A curved connector between columns that users cannot copy, delete, move, resize or re-anchor at
 * either end.
 */
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailDiagramConnector : DiagramConnector {
		static MasterDetailDiagramConnector() {
			DependencyPropertyRegistrator<MasterDetailDiagramConnector>.New()
				.OverrideMetadata(CanCopyProperty, false)
				.OverrideMetadata(CanDeleteProperty, false)
				.OverrideMetadata(CanMoveProperty, false)
				.OverrideMetadata(CanResizeProperty, false)
				.OverrideMetadata(CanDragBeginPointProperty, false)
				.OverrideMetadata(CanDragEndPointProperty, false)
				.OverrideMetadata(TypeProperty, ConnectorType.Curved);
		}
		public MasterDetailEditorDiagramControl Diagram {
			// Null when the owning diagram is not a master-detail editor diagram.
			get { return GetDiagram() as MasterDetailEditorDiagramControl; }
		}
		/// <summary>
		/// Null when the data context is not a Connection, or when the connection's data item is
		/// not a ConnectorInfo.
		/// </summary>
		public ConnectorInfo Relation { get { return (DataContext as Connection).With(x => x.DataItem as ConnectorInfo); } }
	}
}
