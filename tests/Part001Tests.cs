using System.Collections.Generic;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
using Xunit;

namespace Tests {
    public class Part001Tests {
        [Fact]
        public void EditorApplierAppliesEachConnectedEditorOnceAndForgetsThemOnDestroy() {
            var applied = new List<string>();
            IEditorApplier<string> applier = new EditorApplier<string>(applied.Add);
            applier.Connect("a");
            applier.Connect("b");
            applier.Connect("a");
            applier.Apply();
            Assert.Equal(new[] { "a", "b" }, applied);
            applier.Destroy();
            applier.Apply();
            Assert.Equal(new[] { "a", "b" }, applied);
        }
    }
}
