// Part of the Excel stand-in: System.Runtime.InteropServices.Marshal as the program calls it. The
// accountant export releases Excel's automation objects with ReleaseComObject once the workbook is
// saved; the stand-in's objects are plain objects, which Mono's Marshal refuses ("Value must be a
// Com object"), and they need no release. Copy, which the report viewer stand-in calls, is handed
// to the framework's Marshal.
using System.Reflection;

namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        private static readonly MethodInfo m_Copy = typeof(SafeHandle).Assembly.GetType("System.Runtime.InteropServices.Marshal")
            .GetMethod("Copy", new Type[] { typeof(IntPtr), typeof(int[]), typeof(int), typeof(int) });

        public static int ReleaseComObject(object o)
        {
            return 0;
        }

        public static void Copy(IntPtr source, int[] destination, int startIndex, int length)
        {
            m_Copy.Invoke(null, new object[] { source, destination, startIndex, length });
        }
    }
}
