namespace Interact.Windows.SystemLayer
{
    /// <summary>
    /// The RichEdit window messages (richedit.h) sent by <see cref="RichEditControl"/>.
    /// </summary>
    internal static class RichEditCore
    {
        public const int WM_USER = 0x0400;

        public const int EM_EXSETSEL = WM_USER + 55;
        public const int EM_FORMATRANGE = WM_USER + 57;
        public const int EM_GETCHARFORMAT = WM_USER + 58;
        public const int EM_GETPARAFORMAT = WM_USER + 61;
        public const int EM_SETCHARFORMAT = WM_USER + 68;
        public const int EM_SETPARAFORMAT = WM_USER + 71;
        public const int EM_SETUNDOLIMIT = WM_USER + 82;
        public const int EM_GETUNDONAME = WM_USER + 86;
        public const int EM_SHOWSCROLLBAR = WM_USER + 96;
        public const int EM_SETTEXTEX = WM_USER + 97;
        public const int EM_SETTYPOGRAPHYOPTIONS = WM_USER + 202;
        public const int EM_GETSCROLLPOS = WM_USER + 221;
        public const int EM_SETSCROLLPOS = WM_USER + 222;

        public const int SB_HORZ = 0;
        public const int SB_VERT = 1;
    }
}
