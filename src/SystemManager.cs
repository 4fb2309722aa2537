/*
 * Holds Windows helpers for the application shell. It hides and shows the taskbar window by its
 * class name, plays embedded wave resources chosen by a sound value, and declares the native calls
 * for a low-level keyboard hook and for locale settings. setDateTimeSettings compares the current
 * culture's first two date patterns with MM/dd/yyyy and writes that format into the user's locale
 * where they differ.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;






namespace LorveLio
{
    public class SystemManager
    {
        public bool bDisableTaskManager = false;

        #region functions
        /*An task bar*/
        public static void KillStartMenu()
        {
            // Shell_TrayWnd is the window class of the primary taskbar. Hiding it leaves its
            // process running, and ShowStartMenu makes it visible again.
            int startMenu = FindWindow("Shell_TrayWnd", "");
            ShowWindow(startMenu, SW_HIDE);
        }
        /*Hien thi task bar*/
        public static void ShowStartMenu()
        {
            int startMenu = FindWindow("Shell_TrayWnd", "");
            ShowWindow(startMenu, SW_SHOW);
        }
        /*Phat nhac tu Resource*/
        public static void playSoundFromResource(string st)
        {
            // Any exception while loading or playing is swallowed, for example a resource name
            // that doesn't exist, so a failed sound stays silent. Play returns without waiting for
            // the sound to finish.
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                Stream stream = asm.GetManifestResourceStream(st);

                SoundPlayer sound = new SoundPlayer(stream);
                sound.Play();
            }
            catch
            { }
        }

        /*Thiet lap danh sach nhac*/
        public static void playSound(sound sound)
        {
            // Each resource name is the root namespace, then the Sounds folder, then the file
            // name. A value with no case plays nothing.
            switch (sound)
            {
                case LorveLio.sound.chuaDangNhap:
                    playSoundFromResource("LorveLio.Sounds.1-chuadangnhap.wav");
                    break;
                case LorveLio.sound.matKetNoi:
                    playSoundFromResource("LorveLio.Sounds.2-matketnoi.wav");
                    break;
                case LorveLio.sound.chuaDKThe:
                    playSoundFromResource("LorveLio.Sounds.3-chuadkthe.wav");
                    break;
                case LorveLio.sound.theDaHuy:
                    playSoundFromResource("LorveLio.Sounds.4-thedahuy.wav");
                    break;
                case LorveLio.sound.theDaDung:
                    playSoundFromResource("LorveLio.Sounds.5-thedadung.wav");
                    break;
                case LorveLio.sound.trungSo:
                    playSoundFromResource("LorveLio.Sounds.6-trungso.wav");
                    break;
                case LorveLio.sound.moiXeVao:
                    playSoundFromResource("LorveLio.Sounds.7-moixevao.wav");
                    break;
                case LorveLio.sound.veThangVao:
                    playSoundFromResource("LorveLio.Sounds.8-vethangvao.wav");
                    break;
                case LorveLio.sound.moiXeRa:
                    playSoundFromResource("LorveLio.Sounds.9-moixera.wav");
                    break;
                case LorveLio.sound.veThangRa:
                    playSoundFromResource("LorveLio.Sounds.10-vethangra.wav");
                    break;
                case LorveLio.sound.xeKoTrongBai:
                    playSoundFromResource("LorveLio.Sounds.11-kotrongbai.wav");
                    break;
                case LorveLio.sound.veThangHetHan:
                    playSoundFromResource("LorveLio.Sounds.12_vthethan.wav");
                    break;
                case LorveLio.sound.kiemTra:
                    playSoundFromResource("LorveLio.Sounds.13_warm.wav");
                    break;
                case LorveLio.sound.biensoden:
                    playSoundFromResource("LorveLio.Sounds.14_soden.wav");
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 系统键盘钩子
        /// <summary>
        /// 13 is the Windows hook id for low-level keyboard events, passed to SetWindowsHookEx
        /// together with a LowLevelKeyboardProcDelegate.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;
        /// <summary>
        /// Mirrors the native record of one key event field by field; sequential layout keeps the
        /// order in which the native side writes the fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }
        /// <summary>
        /// A delegate given to SetWindowsHookEx must stay referenced for as long as the hook is
        /// installed; otherwise the garbage collector can free it while native code still calls it.
        /// </summary>
        public delegate int LowLevelKeyboardProcDelegate(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        //导入必要的api函数
        [DllImport("user32.dll")]

        public static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        public static extern int ShowWindow(int hwnd, int command);
        /* SetWindowsHookEx Function
         * 用于在Hook链表中安装一个钩子
         * http://msdn.microsoft.com/library/default.asp?url=/library/en-us/winui/winui/windowsuserinterface/windowing/hooks/hookreference/hookfunctions/setwindowshookex.asp
        */
        [DllImport("user32", EntryPoint = "SetWindowsHookExA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int SetWindowsHookEx(int idHook, LowLevelKeyboardProcDelegate lpfn, int hMod, int dwThreadId);
        /* CallNextHookEx Function
         * 用于将Hook的信息传递到Hook链表中的下一个Hook过程，
         * http://msdn.microsoft.com/library/default.asp?url=/library/en-us/winui/winui/windowsuserinterface/windowing/hooks/hookreference/hookfunctions/callnexthookex.asp
         */
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int CallNextHookEx(int hHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);
        #endregion
        #region 国际化
        /// <summary>
        /// 获取操作系统的默认语言
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32", ExactSpelling = true)]
        public static extern int GetUserDefaultLCID();
        /// <summary>
        /// Sets the specified information about the system locale.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32", ExactSpelling = true)]
        public static extern long SetLocaleInfoA(int newLCDID, int constDate, string newFormat);
        /// <summary>
        /// Retrieves a string from the specified section in the Win.ini file.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32", ExactSpelling = true)]
        public static extern long GetProfileStringA(string a, string b, string c, string d, int f);
        /// <summary>
        /// The first pattern from GetAllDateTimePatterns is taken as the short date format and the
        /// second as the long one. Each one that differs from MM/dd/yyyy is rewritten for the
        /// user's default locale through SetLocaleInfoA. The culture data already loaded in this
        /// process isn't refreshed by the change.
        /// </summary>
        private void setDateTimeSettings()
        {
            string yyyyMMDate = "MM/dd/yyyy";
            string shortDate = "";
            string longDate = "";
            string str = new string('1', 25);
            long c = GetProfileStringA("Intl", "sShortDate", "", str, str.Length);
            string[] format = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAllDateTimePatterns();
            // The same target string, MM/dd/yyyy, is used for both the short and the long format.
            shortDate = format[0].ToString();
            // Chek Short Date
            if ((System.Convert.ToString(yyyyMMDate) != System.Convert.ToString(shortDate)))
            {
                int iPa = SystemManager.GetUserDefaultLCID();
                SystemManager.SetLocaleInfoA(iPa, LOCALE_SSHORTDATE, yyyyMMDate);
            }
            longDate = format[1].ToString();
            // Check Long Date
            if ((System.Convert.ToString(yyyyMMDate) != System.Convert.ToString(longDate)))
            {
                int iPa = SystemManager.GetUserDefaultLCID();
                SystemManager.SetLocaleInfoA(iPa, LOCALE_SLONGDATE, yyyyMMDate);
            }
        }
        #endregion

        public static bool isAllExist;

        /// <summary>
        /// LOCALE_SSHORTDATE and LOCALE_SLONGDATE select which format SetLocaleInfoA changes, and
        /// SW_HIDE and SW_SHOW are the ShowWindow commands used by KillStartMenu and ShowStartMenu.
        /// </summary>
        const int WM_SETTINGCHANGE = 0x001A;
        const int LOCALE_SSHORTDATE = 0x001F;
        const int LOCALE_SLONGDATE = 0x0020;
        const int SW_HIDE = 0;
        const int SW_SHOW = 1;
    }
}
