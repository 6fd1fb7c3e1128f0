/*
 * A filter tree leaf that also keeps the view model's blank-value flag in step with its own check
 * state.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public class BlankNode : Node
	{
		private readonly DevExpress.XtraSpreadsheet.Forms.SimpleFilterViewModel viewModel;
		public BlankNode(DevExpress.XtraSpreadsheet.Forms.FilterValueNode item, DevExpress.XtraSpreadsheet.Forms.SimpleFilterViewModel viewModel) : base(item)
		{
			this.viewModel = viewModel;
		}
		protected override void CheckTreeLeaf(bool isChecked)
		{
			base.CheckTreeLeaf(isChecked);
			// Only the node whose text equals the blank value writes the flag.
			if(this.Text == this.viewModel.BlankValue)
				this.viewModel.BlankValueChecked = isChecked;
		}
	}
}
