// Stand-in for the part's own master-detail runner (src/Native/Editors/MasterDetailRunner.cs), built only while that file is not joined.
using DevExpress.DataAccess.Native.Sql.MasterDetail;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailRunner : MasterDetailRunnerBase {
		public MasterDetailRunner(IMasterDetailDialogAccessor masterDetailDialogAccessor, IMessageBoxAccessor messageBoxAccessor, bool useLegacyMasterDetailEditor) {
		}
	}
}
