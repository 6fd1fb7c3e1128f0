// Stand-in for the utility library's hash code helper (absent framework).
using System;
using System.Reflection;
using System.Windows;
namespace DevExpress.Utils {
    public static class HashCodeHelper {
        public static int Calculate(params int[] hashCodes) { return default; }
		public static int Calculate(int a, int b, int c, int d) { return default; }
    }
}
