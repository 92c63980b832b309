using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Threading;

namespace WpfAppTestTool
{
    /// <summary>
    /// The barcode scanner types like a keyboard: a global low-level keyboard hook collects the
    /// characters it sends and raises ScanerEvent once the terminating Enter arrives.
    /// </summary>
    public class ScanerHook
    {
        public delegate void ScanerDelegate(ScanerCodes codes);
        public event ScanerDelegate ScanerEvent;

        public class ScanerCodes
        {
            public string Result;
            public string CurrentKey;
        }

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        private const int WH_KEYBOARD_LL = 13;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private const int VK_RETURN = 0x0D;
        private const int VK_SHIFT = 0x10;
        private const int VK_CAPITAL = 0x14;
        private const int VK_LSHIFT = 0xA0;
        private const int VK_RSHIFT = 0xA1;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        [DllImport("user32.dll")]
        private static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszBuff, int cchBuff, uint wFlags);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        private IntPtr hookId = IntPtr.Zero;
        // Held in a field so the delegate the hook calls is not collected.
        private HookProc hookProc;
        private readonly StringBuilder buffer = new StringBuilder();
        private bool shiftDown;

        public bool Start()
        {
            if (hookId != IntPtr.Zero)
            {
                return true;
            }
            hookProc = KeyboardHookProc;
            using (ProcessModule module = Process.GetCurrentProcess().MainModule)
            {
                hookId = SetWindowsHookEx(WH_KEYBOARD_LL, hookProc, GetModuleHandle(module.ModuleName), 0);
            }
            return hookId != IntPtr.Zero;
        }

        public void Stop()
        {
            if (hookId != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hookId);
                hookId = IntPtr.Zero;
            }
            buffer.Clear();
        }

        private IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                KBDLLHOOKSTRUCT key = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
                int msg = wParam.ToInt32();
                bool isShift = key.vkCode == VK_SHIFT || key.vkCode == VK_LSHIFT || key.vkCode == VK_RSHIFT;
                if (msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN)
                {
                    if (isShift)
                    {
                        shiftDown = true;
                    }
                    else if (key.vkCode == VK_RETURN)
                    {
                        // Enter ends the code: the collected characters go out and the buffer
                        // starts over for the next scan. The event runs after the hook returns,
                        // since Windows drops a low-level hook that answers too slowly.
                        ScanerCodes codes = new ScanerCodes { Result = buffer.ToString(), CurrentKey = "Enter" };
                        buffer.Clear();
                        Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => ScanerEvent?.Invoke(codes)));
                    }
                    else
                    {
                        buffer.Append(KeyToText(key));
                    }
                }
                else if ((msg == WM_KEYUP || msg == WM_SYSKEYUP) && isShift)
                {
                    shiftDown = false;
                }
            }
            return CallNextHookEx(hookId, nCode, wParam, lParam);
        }

        /// <summary>
        /// The character the key gives with the shift and caps-lock state the scanner set; keys
        /// without a character give "".
        /// </summary>
        private string KeyToText(KBDLLHOOKSTRUCT key)
        {
            byte[] state = new byte[256];
            if (shiftDown)
            {
                state[VK_SHIFT] = 0x80;
            }
            state[VK_CAPITAL] = (byte)(GetKeyState(VK_CAPITAL) & 1);
            StringBuilder text = new StringBuilder(4);
            int n = ToUnicode((uint)key.vkCode, (uint)key.scanCode, state, text, text.Capacity, 0);
            return n > 0 ? text.ToString(0, n) : "";
        }
    }
}
