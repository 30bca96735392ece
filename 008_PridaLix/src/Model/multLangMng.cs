/*
 * Keeps the editor's interface texts and current language in static state. multLangMngInit builds
 * a default text for each EnumLangID from its name, and LoadLangPack overlays texts read from a
 * pack file. GetLangStr looks first in the pack, then in the defaults, then falls back to the enum
 * name. GetLangTypeFromFile reads the chosen language from a config file, and SetLangType switches
 * it, dropping the pack when Chinese is chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace PridaLix
{
    /// <summary>
    /// 多国语言管理: the editor's own language table. Every EnumLangID has a built-in text made
    /// from its key; a language pack (lines "Key=Text", e.g. BTSLang_En.ini beside the exe)
    /// replaces the texts of the keys it names.
    /// </summary>
    public static class multLangMng
    {
        public enum EnumLangType : byte
        {
            eLang_Ch = 0,
            eLang_En = 1,
            eLang_Invld = 0xFF,
        }

        private static EnumLangType m_eLangType = EnumLangType.eLang_Ch;
        private static readonly Dictionary<EnumLangID, string> m_dictPack = new Dictionary<EnumLangID, string>();
        private static readonly Dictionary<EnumLangID, string> m_dictDefault = new Dictionary<EnumLangID, string>();

        public static EnumLangType LangType { get { return m_eLangType; } }

        public static void multLangMngInit()
        {
            m_dictPack.Clear();
            m_dictDefault.Clear();
            foreach (EnumLangID id in Enum.GetValues(typeof(EnumLangID)))
            {
                m_dictDefault[id] = KeyToText(id.ToString());
            }
        }

        /// <summary>"BuildTest_LoadFileError" gives "Load file error"</summary>
        private static string KeyToText(string key)
        {
            int nPos = key.IndexOf('_');
            // A key with no underscore is used whole. "X_Save_AsFile" becomes "Save AsFile", then
            // "Save As File", then "Save as file".
            string strName = nPos >= 0 ? key.Substring(nPos + 1) : key;
            strName = strName.Replace("_", " ");
            strName = Regex.Replace(strName, "(?<=[a-z0-9])(?=[A-Z])", " ");
            if (strName.Length > 1)
                strName = strName.Substring(0, 1) + strName.Substring(1).ToLower();
            return strName;
        }

        public static string GetLangStr(EnumLangID id)
        {
            string str;
            if (m_dictPack.TryGetValue(id, out str))
                return str;
            // The defaults are built on first use when init was never called; an ID still not
            // found gives its enum name.
            if (m_dictDefault.Count == 0)
                multLangMngInit();
            if (m_dictDefault.TryGetValue(id, out str))
                return str;
            return id.ToString();
        }

        public static void SetLangType(EnumLangType eLang)
        {
            m_eLangType = eLang;
            // Switching to English keeps any pack already loaded.
            if (eLang == EnumLangType.eLang_Ch)
                m_dictPack.Clear();
        }

        /// <summary>loads "Key=Text" lines of a language pack; false when the file is missing</summary>
        public static bool LoadLangPack(EnumLangType eLang, string strLangFile, ref string strLog)
        {
            if (!File.Exists(strLangFile))
            {
                strLog = "Language file not found: " + strLangFile;
                return false;
            }
            // The previous pack is dropped once the file is found, even if none of its lines turn
            // out usable; a missing file leaves pack and language as they were.
            m_dictPack.Clear();
            foreach (string strLine in File.ReadAllLines(strLangFile, Encoding.UTF8))
            {
                int nPos = strLine.IndexOf('=');
                if (nPos <= 0)
                    continue;
                EnumLangID id;
                // Lines with nothing before '=' or with an unknown key are skipped, and a later
                // line for the same key wins. Enum.TryParse also accepts a number, so "5=Text"
                // sets the ID whose value is 5. The text is not trimmed, and a literal \n becomes
                // a line break.
                if (Enum.TryParse(strLine.Substring(0, nPos).Trim(), out id))
                    m_dictPack[id] = strLine.Substring(nPos + 1).Replace("\\n", "\n");
            }
            m_eLangType = eLang;
            return true;
        }

        /// <summary>reads [Language]Type (0 Chinese, 1 English) of the client's config file</summary>
        public static EnumLangType GetLangTypeFromFile(string strCfgFile, ref string strLog)
        {
            if (!File.Exists(strCfgFile))
            {
                strLog = "Config file not found: " + strCfgFile;
                return EnumLangType.eLang_Invld;
            }
            string strSection = "";
            foreach (string strLine in File.ReadAllLines(strCfgFile))
            {
                string str = strLine.Trim();
                if (str.StartsWith("[") && str.EndsWith("]"))
                {
                    strSection = str.Substring(1, str.Length - 2);
                    continue;
                }
                int nPos = str.IndexOf('=');
                if (nPos > 0 && strSection == "Language" && str.Substring(0, nPos).Trim() == "Type")
                {
                    int nType;
                    // Any integer other than 0 means English; a value that is not a number is
                    // passed over and the search goes on.
                    if (int.TryParse(str.Substring(nPos + 1).Trim(), out nType))
                        return nType == 0 ? EnumLangType.eLang_Ch : EnumLangType.eLang_En;
                }
            }
            return EnumLangType.eLang_Invld;
        }
    }
}
