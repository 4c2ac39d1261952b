using System;
using System.Security;
using System.Windows.Interop;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Win32 message numbers and the MA_ results a WM_MOUSEACTIVATE handler can return, all typed
    /// as ulong.
    /// </summary>
    internal class NativeConstants
    {
        public const ulong WM_MOUSEACTIVATE = 0X0021;
        public const ulong MA_ACTIVATE = 1;
        public const ulong MA_ACTIVATEANDEAT = 2;
        public const ulong MA_NOACTIVATE = 3;
        public const ulong MA_NOACTIVATEANDEAT = 4;
        public const ulong WM_SETCURSOR = 0X0020;
        public const ulong WM_LBUTTONDOWN = 0X0201;
        public const ulong WM_KEYDOWN = 0X0100;
        public const ulong WM_KEYUP = 0X0101;

        /// <summary>
        /// The shift keeps the upper 16 bits and the cast reads them as signed, so 0x00050003 gives
        /// 5.
        /// </summary>
        static public short HIWORD(Int32 value)
        {
            return (short)(value >> 16);
        }
        /// <summary>
        /// Masks the lower 16 bits; in an unchecked context the cast makes 0xFFFF come out as -1,
        /// so signed values such as coordinates survive.
        /// </summary>
        static public short LOWORD(Int32 value)
        {
            return (short)(value & 0xFFFF);
        }


    }

    /// <summary>
    /// Win32 virtual-key codes for the mouse buttons, Enter and the navigation keys, typed as ulong
    /// like the message constants.
    /// </summary>
    internal class VirtualKeyCodes
    {
        public const ulong VK_LBUTTON = 0X01;
        public const ulong VK_RBUTTON = 0X02;
        public const ulong VK_CANCEL = 0X03;
        public const ulong VK_MBUTTON = 0X04;
        public const ulong VK_XBUTTON1 = 0X05;
        public const ulong VK_XBUTTON2 = 0X06;
        public const ulong VK_RETURN = 0X0D;
        public const ulong VK_NEXT = 0X22;     //PGDN
        public const ulong VK_END = 0X23;
        public const ulong VK_HOME = 0X24;
        public const ulong VK_LEFT = 0X25;
        public const ulong VK_UP = 0X26;
        public const ulong VK_RIGHT = 0X27;
        public const ulong VK_DOWN = 0X28;
    }
}
