// Stand-in for the control suite's criteria-to-predicate compiler (absent framework).
using System;
namespace DevExpress.Data.Filtering {
    public static class CriteriaCompiler {
        public static Func<object, bool> ToUntypedPredicate(CriteriaOperator criteria, CriteriaCompilerDescriptor descriptor) { return default; }
        public static Func<T, bool> ToPredicate<T>(this CriteriaOperator criteria, CriteriaCompilerDescriptor descriptor) { return default; }
    }
}
