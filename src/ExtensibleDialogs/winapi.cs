using System.Runtime.InteropServices;

namespace ExtensibleDialogs
{

    /// <summary>
    /// Explicit offsets lay this out with 4-byte pointers: hWndFrom at 0, idFrom at 4, code at 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Auto)]
    internal struct NMHDR
    {
        [FieldOffset(0)]
        public System.IntPtr hWndFrom;
        [FieldOffset(4)]
        public System.UInt16 idFrom;
        [FieldOffset(8)]
        public System.UInt16 code;

    };

    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Auto)]
    internal struct OfNotify
    {
        [FieldOffset(0)]
        public NMHDR hdr;
        /// <summary>
        /// ipOfn starts at byte 12, directly after the 12-byte header, and ipFile follows four
        /// bytes later at 16.
        /// </summary>
        [FieldOffset(12)]
        public System.IntPtr ipOfn;
        [FieldOffset(16)]
        public System.IntPtr ipFile;
    };

    /// <summary>
    /// Sequential layout keeps field order for native calls.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct POINT
    {
        public int X;
        public int Y;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    //  OPENFILENAME dialog callback defition
    internal delegate System.IntPtr OfnHookProc(System.IntPtr hWnd, System.UInt16 msg, int wParam, int lParam);

}
