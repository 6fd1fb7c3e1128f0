// Stand-in for the control suite's typed criteria compiler context descriptor (absent framework).
using System;
namespace DevExpress.Data.Filtering.Helpers {
    public class CriteriaCompiledContextDescriptorTyped : CriteriaCompilerDescriptor {
        public CriteriaCompiledContextDescriptorTyped(Type type) { }
    }
}
