// Stand-in for MessageWindow and Message of Microsoft.WindowsCE.Forms, a device framework assembly
// that can't be had here; only the members 002_IscpRsAppNet calls. A message posted to a
// MessageWindow's Hwnd through coredll's PostMessage reaches its WndProc on the thread that made
// the window, as on the device.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr HWnd { get; set; }
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
        public IntPtr LParam { get; set; }
        public IntPtr Result { get; set; }
    }

    public class MessageWindow
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        private const int GWL_WNDPROC = -4;

        [DllImport("coredll.dll")]
        private static extern IntPtr SetWindowLong(IntPtr hwnd, int index, WindowProc proc);

        // A hidden control gives the window its handle and its thread's message queue.
        private readonly Control m_Window = new Control();
        // Kept in a field so the collector leaves the procedure that coredll holds alive.
        private readonly WindowProc m_Proc;

        public MessageWindow()
        {
            m_Proc = Post;
            SetWindowLong(Hwnd, GWL_WNDPROC, m_Proc);
        }

        public IntPtr Hwnd
        {
            get { return m_Window.Handle; }
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        // Called by PostMessage on the poster's thread; the message is queued for this window's own.
        private IntPtr Post(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            m_Window.BeginInvoke((MethodInvoker)delegate
            {
                Message m = new Message { HWnd = hwnd, Msg = msg, WParam = wParam, LParam = lParam };
                WndProc(ref m);
            });
            return IntPtr.Zero;
        }
    }
}
