/*
 * Covers three data source wizard helpers: EditorApplier keeps each connected editor once and
 * drops them all on Destroy, ChooseObjectMemberPage narrows its list to highlighted members, and
 * QueryBuilderColumnsConnector compares by value.
 */
using System.Collections.Generic;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
using DevExpress.Garsator.DataAccess.QueryBuilder;
using Xunit;

namespace Tests {
    public class DataAccessTests {
        [Fact]
        public void EditorApplierAppliesEachConnectedEditorOnceAndForgetsThemOnDestroy() {
            var applied = new List<string>();
            IEditorApplier<string> applier = new EditorApplier<string>(applied.Add);
            applier.Connect("a");
            applier.Connect("b");
            // Connecting "a" again adds no second entry, so Apply passes it once, in
            // first-connection order.
            applier.Connect("a");
            applier.Apply();
            Assert.Equal(new[] { "a", "b" }, applied);
            applier.Destroy();
            // Destroy left the applier with no editors, so this Apply adds nothing.
            applier.Apply();
            Assert.Equal(new[] { "a", "b" }, applied);
        }

        [Fact]
        public void ObjectMemberPageNarrowsToHighlightedMembersOnlyWhenTheyAreAProperSubset() {
            var highlighted = new ObjectMember { Highlighted = true };
            var page = new ChooseObjectMemberPage();
            ((IChooseObjectMemberPageView)page).Initialize(new[] { new ObjectMember(), highlighted, new ObjectMember() }, false, false);
            Assert.True(page.CanShowOnlyHighlighted);
            Assert.Equal(new[] { highlighted }, page.AvailableItems);
        }

        [Fact]
        public void EqualQueryBuilderConnectorsAreFoundInAHashSet() {
            var connectors = new HashSet<QueryBuilderColumnsConnector> { new QueryBuilderColumnsConnector(1, 2) };
            // A separate instance with the same two numbers is found, so Equals and GetHashCode
            // compare those values rather than references.
            Assert.Contains(new QueryBuilderColumnsConnector(1, 2), connectors);
        }
    }
}
