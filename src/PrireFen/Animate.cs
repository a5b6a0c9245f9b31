/*
 * Exposes the user32 AnimateWindow call with flag constants for sliding, fading and hiding
 * windows, which are combined by bitwise OR.
 */
using System;
using System.Runtime.InteropServices;

namespace PrireFen
{
    class Animate
    {
        public const int AW_HOR_POSITIVE = 0X00000001;  //从左往右
        public const int AW_HIDE = 0X00010000;      //隐藏窗体

        //来自颜色混合动画
        public const int AW_BLEND = 0X00080000;
        // 来自PInvoke
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr handle, int ms, int flags);
    }
}
