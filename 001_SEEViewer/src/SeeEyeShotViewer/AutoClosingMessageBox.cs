/*
 * Shows a modal message box that closes itself after a timeout. The constructor starts a timer,
 * blocks in MessageBox.Show, and disposes the timer once the box returns. If the timer fires
 * first, on a thread-pool thread, it finds the window by its caption and sends it WM_CLOSE.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace SeeEyeShotViewer
{
    class AutoClosingMessageBox
    {
        readonly Timer _timeoutTimer;
        readonly string _caption;
        const int WM_CLOSE = 0x0010;
        AutoClosingMessageBox(string text, string caption, int timeout)
        {
            _caption = caption;
            // Due time is timeout milliseconds and the period is Infinite, so the callback runs at
            // most once.
            _timeoutTimer = new Timer(OnTimerElapsed, null, timeout, Timeout.Infinite);
            MessageBox.Show(text, caption);
            _timeoutTimer.Dispose();
        }

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        public static void Show(string text, string caption, int timeout)
        {
            new AutoClosingMessageBox(text, caption, timeout);
        }

        void OnTimerElapsed(object state)
        {
            // The lookup matches any top-level window whose title equals the caption.
            IntPtr mbWnd = FindWindow(null, _caption);
            if (mbWnd != IntPtr.Zero)
                SendMessage(mbWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            _timeoutTimer.Dispose();
        }
    }
}
