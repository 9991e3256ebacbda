using System.Runtime.InteropServices;

namespace ExtensibleDialogs
{

    /// <summary>
    /// 並び順のまま置く: idFrom (UINT_PTR) はポインタの大きさ、code (UINT) は 4 バイト。
    /// 32 ビットでは 0, 4, 8 (12 バイト)、64 ビットでは 0, 8, 16 (24 バイト)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct NMHDR
    {
        public System.IntPtr hWndFrom;
        public System.IntPtr idFrom;
        public System.UInt32 code;

    };

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct OfNotify
    {
        public NMHDR hdr;
        /// <summary>
        /// ipOfn はヘッダの直後 (32 ビットで 12、64 ビットで 24)、ipFile はその次のポインタ
        /// </summary>
        public System.IntPtr ipOfn;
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
    internal delegate System.IntPtr OfnHookProc(System.IntPtr hWnd, System.UInt16 msg, System.IntPtr wParam, System.IntPtr lParam);

}
