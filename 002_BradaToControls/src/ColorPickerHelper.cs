/*
 * Samples the screen pixel under the mouse pointer through Win32 calls. It writes that pixel into
 * a Color4IVM and forces the colour to be fully opaque. A null colour returns before any native
 * call is made.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace BradaTo.Controls
{
    public static class ColorPickerHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public Int32 x;
            public Int32 y;
        };

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT lpPoint);

        [DllImport("gdi32.dll")]
        static extern UInt32 GetPixel(IntPtr hWnd, int nXPos, int nYPos);

        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC);

        public static void SetToColorUnderMouse(Color4IVM color)
        {
            if (color == null)
            {
                return;
            }
            // The cursor position is in screen pixels, which matches the coordinates GetPixel
            // reads on the whole-screen device context.
            POINT p;
            GetCursorPos(out p);
            Point pt = new Point();
            pt.X = p.x; pt.Y = p.y;

            // GetDC with a zero handle returns the device context for the entire screen. It is
            // released right after the single read.
            IntPtr desktopPtr = GetDC(IntPtr.Zero);
            uint pixel = GetPixel(desktopPtr, (int)pt.X, (int)pt.Y);
            ReleaseDC(IntPtr.Zero, desktopPtr);
            // A COLORREF carries no alpha, so alpha is always set to opaque.
            color.Alpha = 0xFF;
            // GetPixel returns a COLORREF laid out as 0x00BBGGRR, so red is the low byte. For
            // example, 0x00336699 gives Red 0x99, Green 0x66 and Blue 0x33.
            color.Red = (byte)(pixel & 0xFF);
            color.Green = (byte)((pixel >> 8) & 0xFF);
            color.Blue = (byte)((pixel >> 16) & 0xFF);
        }
    }
}
