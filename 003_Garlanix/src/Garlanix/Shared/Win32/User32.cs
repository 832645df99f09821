/*
 * Declares user32 message, style and z-order constants and P/Invoke entry points for messages,
 * device contexts, parenting and window placement. It also provides a helper that pins an int
 * array so SendMessage can pass its address to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Garlanix.Shared.Win32
{
	/// <summary>
	/// Summary description for User32.
	/// </summary>
	internal class User32
	{
		/// <summary>
		/// Messages
		/// </summary>

		public const int WM_ERASEBKGND = 0x0014;
		public const int WM_PAINT      = 0x000F;
		public const int WM_NC_PAINT   = 0x0085;
		public const int WM_PRINTCLIENT = 0x0318;
        public const int WM_MOUSEMOVE   = 0x200;

		public const int WS_EX_TOPMOST = 0x8;
		public const int WS_EX_TOOLWINDOW = 0x80;

		public const uint SWP_NOSIZE = 0x0001;
		public const uint SWP_NOMOVE = 0x0002;

		/// <summary>
		/// Passed as hWndInsertAfter to SetWindowPos, where -1 places the window above all
		/// non-topmost windows.
		/// </summary>
		public const int HWND_TOPMOST = -1;

		public const int LVM_FIRST = 0x1000;
		/// <summary>
		/// Evaluates to 0x1000 + 59 = 0x103B.
		/// </summary>
		public const int LVM_GETCOLUMNORDERARRAY = (LVM_FIRST + 59);

		public const int WM_HSCROLL = 0x0114;
		public const int WM_VSCROLL = 0x0115;
		public const int WM_SIZE    = 0x0005;
		public const int WM_NOTIFY  = 0x004E;

		public const int HDN_FIRST = -300;
		/// <summary>
		/// Header notifications count down from HDN_FIRST, so HDN_BEGINDRAG is -310 and
		/// HDN_ITEMCHANGINGW is -320.
		/// </summary>
		public const int HDN_BEGINDRAG = HDN_FIRST - 10;
		public const int HDN_ITEMCHANGINGA = HDN_FIRST;
		public const int HDN_ITEMCHANGINGW = HDN_FIRST - 20;

		/// <summary>
		/// Pins the array so the collector cannot move it while native code writes into it, and
		/// passes len as wParam. The pin is freed in finally even if the call throws.
		/// </summary>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, int len, ref int[] order)
		{
			GCHandle handle = GCHandle.Alloc(order, GCHandleType.Pinned);
			try
			{
				return SendMessage(hWnd, msg, (IntPtr)len, handle.AddrOfPinnedObject());
			}
			finally
			{
				handle.Free();
			}
		}

		[DllImport("user32.dll", EntryPoint="SendMessageA")]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wPar, IntPtr lPar);
		
        [DllImport("user32")]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);

		[DllImport("user32")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		
		[DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr GetDesktopWindow();

		[DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr SetParent(IntPtr hChild, IntPtr hParent);

		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error read the failure code after a zero return.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X,int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd,	int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);
	}
}
