using System;
using System.Runtime.InteropServices;

namespace ColorCombo
{
    internal static class SafeNativeMethods
    {
        // Under Mono the program's .exe.config maps this entry onto libgdiplus.
        [DllImport("user32.dll")]
        internal static extern bool DestroyIcon(IntPtr handle);
    }
}
