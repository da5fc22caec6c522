using System;
using System.Runtime.InteropServices;

namespace TALVITOR.IxvaDor
{
    /// <summary>
    /// Finds a top-level window by its class and title (user32 FindWindow). Where there is no
    /// user32, there is no such window: the result is IntPtr.Zero.
    /// </summary>
    static class WindowSearcher
    {
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowName);

        internal static IntPtr SearchForWindow(string className, string windowName)
        {
            try
            {
                return FindWindow(className, windowName);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
