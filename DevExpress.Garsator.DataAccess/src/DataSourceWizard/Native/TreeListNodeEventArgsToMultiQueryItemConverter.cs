/*
 * Turns a tree list node event into the node's row for an event-to-command binding. Events that
 * carry an Allow flag are marked as allowed first, then the row is returned as the command
 * argument.
 */
using System;
using System.Windows.Markup;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Utils;
using DevExpress.Garsator.Grid.TreeList;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
	public class TreeListNodeEventArgsToMultiQueryItemConverter : MarkupExtension, IEventArgsConverter {
		public object Convert(object sender, object value) {
			var trigger = Guard.ArgumentMatchType<TreeListNodeEventArgs>(value, "value");
			// The action runs only when the cast succeeds, so other node event types pass through
			// unchanged.
			MayBe.Do(trigger as TreeListNodeAllowEventArgs, x => x.Allow = true);
			return trigger.Row;
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
	}
}
