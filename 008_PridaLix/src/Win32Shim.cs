using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// The Windows calls of the editor (user32/kernel32). On Windows they go to the system; under
    /// Mono, where those libraries are missing, each gets the plain managed counterpart: window
    /// lookup among this program's own forms, the cursor through Cursor.Position, INI files read
    /// and written here, and no client window or shared memory (the calls that look for the
    /// client find none, as the editor expects when it runs alone).
    /// </summary>
    internal static class Win32Shim
    {
        public static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>the same name gives the same message ID (0xC000..0xFFFF), as on Windows</summary>
        public static uint RegisterWindowMessage(string strName)
        {
            uint h = 2166136261;
            foreach (char ch in strName)
                h = (h ^ ch) * 16777619;
            return 0xC000u + (h % 0x4000u);
        }

        public static IntPtr FindWindow(string strClass, string strTitle)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == strTitle)
                    return f.Handle;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Mono's ListView draws its rows in a child of its own that it stacks over the controls
        /// added to the list, so a cell editor shown there stays under the rows (the Windows list
        /// draws its children over them). Off Windows the editors go into that row area, which has
        /// the list's origin, and are drawn over the rows.
        /// </summary>
        public static void CellEditorsOverRows(ListView lv)
        {
            if (IsWindows)
                return;
            Control rows = (Control)typeof(ListView).GetField("item_control", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lv);
            foreach (Control c in new List<Control>(lv.Controls.Cast<Control>()))
                rows.Controls.Add(c);
        }

        /// <summary>the code writes Windows paths ("dir\\file.ini"); here they take the local separator</summary>
        private static string LocalPath(string strFile)
        {
            return strFile.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static string GetIniValue(string strSection, string strKey, string strDefault, string strFile)
        {
            if (string.IsNullOrEmpty(strFile))
                return strDefault;
            strFile = LocalPath(strFile);
            if (!File.Exists(strFile))
                return strDefault;
            string strCur = "";
            foreach (string strRaw in File.ReadAllLines(strFile, Encoding.Default))
            {
                string strLine = strRaw.Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    strCur = strLine.Substring(1, strLine.Length - 2);
                    continue;
                }
                int nPos = strLine.IndexOf('=');
                if (nPos > 0 && string.Compare(strCur, strSection, true) == 0
                    && string.Compare(strLine.Substring(0, nPos).Trim(), strKey, true) == 0)
                    return strLine.Substring(nPos + 1).Trim();
            }
            return strDefault;
        }

        /// <summary>as WritePrivateProfileString: a null key removes the section, a null value the key</summary>
        public static void SetIniValue(string strSection, string strKey, string strValue, string strFile)
        {
            if (string.IsNullOrEmpty(strFile))
                return;
            strFile = LocalPath(strFile);
            List<string> lines = File.Exists(strFile) ? new List<string>(File.ReadAllLines(strFile, Encoding.Default)) : new List<string>();
            int nStart = -1;
            int nEnd = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string strLine = lines[i].Trim();
                bool bHeader = strLine.StartsWith("[") && strLine.EndsWith("]");
                if (bHeader && nStart >= 0)
                {
                    nEnd = i;
                    break;
                }
                if (bHeader && string.Compare(strLine.Substring(1, strLine.Length - 2), strSection, true) == 0)
                    nStart = i;
            }
            if (strKey == null)
            {
                if (nStart >= 0)
                    lines.RemoveRange(nStart, nEnd - nStart);
            }
            else if (nStart < 0)
            {
                if (strValue != null)
                {
                    lines.Add("[" + strSection + "]");
                    lines.Add(strKey + "=" + strValue);
                }
            }
            else
            {
                int nKey = -1;
                for (int i = nStart + 1; i < nEnd; i++)
                {
                    int nPos = lines[i].IndexOf('=');
                    if (nPos > 0 && string.Compare(lines[i].Substring(0, nPos).Trim(), strKey, true) == 0)
                        nKey = i;
                }
                if (strValue == null)
                {
                    if (nKey >= 0)
                        lines.RemoveAt(nKey);
                }
                else if (nKey >= 0)
                    lines[nKey] = strKey + "=" + strValue;
                else
                    lines.Insert(nEnd, strKey + "=" + strValue);
            }
            string strDir = Path.GetDirectoryName(strFile);
            if (!string.IsNullOrEmpty(strDir))
                Directory.CreateDirectory(strDir);
            File.WriteAllLines(strFile, lines.ToArray(), Encoding.Default);
        }
    }

    public partial class mainWindow
    {
        private static uint RegisterWindowMessage(string lpProcName)
        {
            return Win32Shim.IsWindows ? RegisterWindowMessageNative(lpProcName) : Win32Shim.RegisterWindowMessage(lpProcName);
        }

        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            return Win32Shim.IsWindows ? FindWindowNative(lpClassName, lpWindowName) : Win32Shim.FindWindow(lpClassName, lpWindowName);
        }

        /// <summary>off Windows there is no other window to post to</summary>
        public static int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            return Win32Shim.IsWindows ? PostMessageNative(hWnd, Msg, wParam, lParam) : 0;
        }

        public static int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam)
        {
            return Win32Shim.IsWindows ? SendMessageNative(hwnd, wMsg, wParam, lParam) : 0;
        }

        public static Int32 GetScrollPos(IntPtr hwnd, Int32 nBar)
        {
            return Win32Shim.IsWindows ? GetScrollPosNative(hwnd, nBar) : 0;
        }

        public static bool SetCursorPos(int X, int Y)
        {
            if (Win32Shim.IsWindows)
                return SetCursorPosNative(X, Y);
            Cursor.Position = new Point(X, Y);
            return true;
        }

        public static bool GetCursorPos(ref Point lpPoint)
        {
            if (Win32Shim.IsWindows)
                return GetCursorPosNative(ref lpPoint);
            lpPoint = Cursor.Position;
            return true;
        }

        /// <summary>off Windows no client shares memory with the editor</summary>
        public static IntPtr OpenFileMapping(uint dwDesiredAccess, int bInheritHandle, string lpName)
        {
            return Win32Shim.IsWindows ? OpenFileMappingNative(dwDesiredAccess, bInheritHandle, lpName) : IntPtr.Zero;
        }

        public static IntPtr MapViewOfFile(IntPtr hFileMappingObject, FileMapAccess dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap)
        {
            return Win32Shim.IsWindows && hFileMappingObject != IntPtr.Zero
                ? MapViewOfFileNative(hFileMappingObject, dwDesiredAccess, dwFileOffsetHigh, dwFileOffsetLow, dwNumberOfBytesToMap) : IntPtr.Zero;
        }

        public static int CloseHandle(IntPtr hObject)
        {
            return Win32Shim.IsWindows && hObject != IntPtr.Zero ? CloseHandleNative(hObject) : 0;
        }
    }

    public partial class ucDefaultStepStyleWindow
    {
        private static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            if (Win32Shim.IsWindows)
                return WritePrivateProfileStringNative(section, key, val, filePath);
            Win32Shim.SetIniValue(section, key, val, filePath);
            return 1;
        }

        private static long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            if (Win32Shim.IsWindows)
                return GetPrivateProfileStringNative(section, key, def, retVal, size, filePath);
            string str = Win32Shim.GetIniValue(section, key, def ?? "", filePath);
            if (str.Length >= size)
                str = str.Substring(0, size - 1);
            retVal.Clear();
            retVal.Append(str);
            return str.Length;
        }

        private static int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam)
        {
            return Win32Shim.IsWindows ? SendMessageNative(hwnd, wMsg, wParam, lParam) : 0;
        }

        public static IntPtr SetFocus(IntPtr hWnd)
        {
            if (Win32Shim.IsWindows)
                return SetFocusNative(hWnd);
            Control c = Control.FromHandle(hWnd);
            if (c != null)
                c.Focus();
            return IntPtr.Zero;
        }
    }
}
