// Stand-in for the control suite's exception unwrapping helper (absent framework).
using System;

namespace DevExpress.DataAccess.Native {
    public static class ExceptionHelper {
        public static Exception Unwrap(AggregateException exception) { return default; }
    }
}
