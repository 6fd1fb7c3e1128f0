/*
 * Sets up a TreeManagerBase from an items source and a groups source. Bind splits each field name
 * into a member path once and then calls BindCore, and the overrides CreateTreeGroup and
 * CreateTreeItem wrap each group or item object using those stored paths.
 */
namespace DevExpress.Garsator.Scheduling.Internal {
	using System;
	using DevExpress.Mvvm.Native;
	public class TreeManager : TreeManagerBase {
		public string[] GroupIdPath { get; private set; }
		public string[] GroupParentIdPath { get; private set; }
		public string[] GroupCheckBoxPath { get; private set; }
		public string[] GroupCaptionPath { get; private set; }
		public string[] ItemGroupIdPath { get; private set; }
		public string[] ItemCheckBoxPath { get; private set; }
		public string[] ItemCaptionPath { get; private set; }
		public TreeManager() {
		}
		public void Bind(object itemsSource, object groupsSource, object rootValue, string itemGroupIdFieldName, string itemCheckBoxFieldName, string itemCaptionFieldName, string groupIdFieldName, string groupParentIdFieldName, string groupCheckBoxFieldName, string groupCaptionFieldName) {
			// A null or empty field name gives a null path instead of being split.
			Func<string, string[]> convertToPath = x => string.IsNullOrEmpty(x) ? null : DataBinder.SplitPath(x);
			GroupIdPath = convertToPath(groupIdFieldName);
			GroupParentIdPath = convertToPath(groupParentIdFieldName);
			GroupCheckBoxPath = convertToPath(groupCheckBoxFieldName);
			GroupCaptionPath = convertToPath(groupCaptionFieldName);
			ItemGroupIdPath = convertToPath(itemGroupIdFieldName);
			ItemCheckBoxPath = convertToPath(itemCheckBoxFieldName);
			ItemCaptionPath = convertToPath(itemCaptionFieldName);
			// Paths are assigned before BindCore, so groups and items created during binding use
			// the new paths.
			BindCore(itemsSource, groupsSource, rootValue);
		}
		public void UnBind() {
			// Unbinding leaves the stored paths as they were.
			BindCore(null, null, null);
		}
		public override ITreeGroup CreateTreeGroup(object group, object id) {
			// A null group object gives a standalone group carrying only the id.
			if(group != null)
				return TreeGroup.CreateBound(group, GroupIdPath, GroupParentIdPath, GroupCheckBoxPath, GroupCaptionPath);
			return TreeGroup.CreateStandalone(id);
		}
		public override ITreeItem CreateTreeItem(object item) {
			return TreeItem.CreateBound(item, ItemGroupIdPath, ItemCheckBoxPath, ItemCaptionPath);
		}
	}
}
