/*
 * Tests the attribute-driven INI persistence in Common, raw IniFile reads and writes, UI-language
 * switching, the unregistered licence state and the log level texts. Save first clears
 * ComSaveIni.dicPathAndContent, which is static and so shared by every test in the process. It
 * then writes Settings through IniAttribute, passing SaveSpecial as the callback for the special
 * list, and flushes the file with ComSaveIni.SaveIni. Load runs IniAttribute.LoadAllConfigParams
 * on the file before LoadIniConfig, passing LoadSpecial. Each INI test works under its own new
 * temp directory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class CommonCoreTests
    {
        public enum Mode { A, B, C }

        /// <summary>
        /// Element type of Settings.Items; SaveSpecial writes each element to a section of its own,
        /// with both properties as ordinary keys.
        /// </summary>
        public class Item
        {
            [IniConventionalAttributes]
            public int ID { get; set; }
            [IniConventionalAttributes]
            public string Name { get; set; } = "";
        }

        /// <summary>
        /// A settings class annotated the way 013 AutoLineSysConfig is.
        /// </summary>
        public class Settings
        {
            [IniConventionalAttributes]
            public int Count { get; set; } = 1;
            [IniConventionalAttributes]
            public double Ratio { get; set; }
            [IniConventionalAttributes]
            public bool Enabled { get; set; }
            [IniConventionalAttributes]
            public string Text { get; set; } = "";
            [IniConventionalAttributes]
            public Mode Mode { get; set; }
            [IniConventionalAttributes]
            public Dictionary<int, string> Dic { get; set; } = new Dictionary<int, string>();
            /// <summary>
            /// Stored through the JSON attribute; the round-trip test checks that a list of tuples
            /// comes back equal.
            /// </summary>
            [IniJsonSerializeAttributes]
            public List<Tuple<int, string>> Pairs { get; set; } = new List<Tuple<int, string>>();
            /// <summary>
            /// Not persisted: the round-trip test saves "changed" and expects the initializer's
            /// "default" back.
            /// </summary>
            [IniNotProcessedAttributes]
            public string Runtime { get; set; } = "default";
            /// <summary>
            /// Saved and loaded only through the SaveSpecial and LoadSpecial callbacks that Save
            /// and Load pass in.
            /// </summary>
            [IniSpecialAttributes]
            public List<Item> Items { get; set; } = new List<Item>();

            /// <summary>
            /// Separator that joins the per-item section names into the single ListDic value.
            /// </summary>
            const string strInterval = "<<#<";

            /// <summary>
            /// Writes item i to section Items_i, so two items give Items_0 and Items_1. It then
            /// records the joined names under key Items of section ListDic, which is where
            /// LoadSpecial finds them.
            /// </summary>
            internal void SaveSpecial(Settings s, PropertyInfo pinfo, object obj, string path)
            {
                List<string> names = new List<string>();
                for (int i = 0; i < s.Items.Count; i++)
                {
                    string name = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig(s.Items[i], path, name);
                    names.Add(name);
                }
                ComSaveIni.WriteIniToDic(path, "ListDic", pinfo.Name, string.Join(strInterval, names));
            }

            /// <summary>
            /// Appends one Item per section listed for this property, so it relies on s.Items
            /// starting empty, as it does on a new Settings.
            /// </summary>
            internal void LoadSpecial(Settings s, PropertyInfo pinfo, string str, string path)
            {
                foreach (string section in IniAttribute.GetListDicSection(path, pinfo.Name))
                {
                    s.Items.Add(IniAttribute.LoadIniConfig(new Item(), path, section));
                }
            }
        }

        /// <summary>
        /// Only builds the path; the random directory name keeps each test from reading another's
        /// file.
        /// </summary>
        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "btsini" + Guid.NewGuid().ToString("N"));
            return Path.Combine(dir, name);
        }

        static void Save(Settings s, string path)
        {
            ComSaveIni.dicPathAndContent?.Clear();
            IniAttribute.SaveIniConfig(s, path, "App", s.SaveSpecial);
            // Passes the Items property name, taken from the lambda, to SaveIni. The shorter-list
            // test checks that a section left over from a longer earlier list is gone after this
            // call.
            ComSaveIni.SaveIni(path, new List<string> { IniAttribute.GetPropName<Settings>(a => a.Items) });
        }

        static Settings Load(string path)
        {
            Settings s = new Settings();
            // Runs first; after it IniAttribute.Read answers without a path, as the round-trip
            // test's last assert shows.
            IniAttribute.LoadAllConfigParams(path);
            return IniAttribute.LoadIniConfig(s, path, "App", s.LoadSpecial);
        }

        [Fact]
        public void AnnotatedSettingsSurviveSaveAndLoad()
        {
            string path = TempFile("Settings.iconf");
            Settings saved = new Settings
            {
                Count = 7, Ratio = 0.125, Enabled = true, Text = "a=b 中文", Mode = Mode.C, Runtime = "changed",
                Dic = new Dictionary<int, string> { { 1, "x" }, { 2, "y" } },
                Pairs = new List<Tuple<int, string>> { Tuple.Create(3, "z") },
                Items = new List<Item> { new Item { ID = 10, Name = "first" }, new Item { ID = 20, Name = "second" } },
            };
            Save(saved, path);

            Settings loaded = Load(path);
            Assert.Equal(7, loaded.Count);
            Assert.Equal(0.125, loaded.Ratio);
            Assert.True(loaded.Enabled);
            Assert.Equal("a=b 中文", loaded.Text);
            Assert.Equal(Mode.C, loaded.Mode);
            Assert.Equal("y", loaded.Dic[2]);
            Assert.Equal(Tuple.Create(3, "z"), Assert.Single(loaded.Pairs));
            Assert.Equal("default", loaded.Runtime);
            Assert.Equal(new[] { "first", "second" }, loaded.Items.ConvertAll(i => i.Name));
            Assert.Equal(20, loaded.Items[1].ID);
            Assert.Equal("7", IniAttribute.Read("App", "Count", "0"));
        }

        [Fact]
        public void ShorterListLeavesNoStaleSectionAndOtherKeysStay()
        {
            string path = TempFile("Settings.iconf");
            // A section that Settings does not own, written beforehand to show that Save leaves
            // other keys alone.
            IniFile.Write(path, "Other", "Kept", "1");
            Settings s = new Settings { Items = new List<Item> { new Item { ID = 1 }, new Item { ID = 2 } } };
            Save(s, path);
            s.Items.RemoveAt(1);
            Save(s, path);

            Assert.Single(Load(path).Items);
            // Items_1 was written by the first save; after the second save it reads as the empty
            // default.
            Assert.Equal("", IniFile.Read(path, "Items_1", "ID", ""));
            Assert.Equal("1", IniFile.Read(path, "Other", "Kept", ""));
        }

        [Fact]
        public void IniFileReadsWhatItWroteAndFallsBackToDefault()
        {
            string path = TempFile("BTS.ini");
            Assert.True(IniFile.Write(path, "BTS", "Log", "12"));
            Assert.True(IniFile.Write(path, "BTS", "Dir", @"D:\data"));

            // Section and key names match regardless of case.
            Assert.Equal(@"D:\data", IniFile.Read(path, "bts", "DIR", "", 1024));
            Assert.Equal(12, IniFile.ReadInt(path, "BTS", "Log", "0"));
            Assert.Equal(360, IniFile.ReadInt(path, "BTS", "Missing", "360"));
            Assert.Equal("none", IniFile.Read(path, "Nope", "Dir", "none", 1024));
            // With size 4, the 7-character value comes back as its first 3 characters, so the size
            // counts one terminating character.
            Assert.Equal(@"D:\", IniFile.Read(path, "BTS", "Dir", "", 4));
            // Keys are listed in the order they were first written.
            Assert.Equal(new List<string> { "Log", "Dir" }, IniFile.ReadAllKeys(path, "BTS"));

            // Writing null removes the key.
            IniFile.Write(path, "BTS", "Log", null);
            Assert.Equal(new List<string> { "Dir" }, IniFile.ReadAllKeys(path, "BTS"));
        }

        [Fact]
        public void RefreshLanguageSetsTheThreadUICulture()
        {
            CultureInfo culture = null;
            // Runs on a separate thread so the test runner's thread keeps its UI culture; without
            // a thread argument, RefreshLanguage sets the calling thread's culture.
            Thread t = new Thread(() =>
            {
                Common.BTS.RefreshLanguage(SysConfigParam.Language_Tpye.Korean);
                culture = Thread.CurrentThread.CurrentUICulture;
            });
            t.Start();
            t.Join();
            Assert.Equal("ko", culture.Name);

            // Given a thread, RefreshLanguage sets that thread's UI culture instead; this thread
            // is never started.
            Thread other = new Thread(() => { });
            Common.BTS.RefreshLanguage(SysConfigParam.Language_Tpye.TraditionalChinese, other);
            Assert.Equal("zh-TW", other.CurrentUICulture.Name);
        }

        [Fact]
        public void UnregisteredInstallAllowsNoStartMode()
        {
            Regedit.BTSRegedit regedit = new Regedit.BTSRegedit();
            Assert.False(regedit.IsRegedited);
            Assert.DoesNotContain(0, regedit.StartMode);
            Assert.False(TestSimuIni.IsBTSClientDebug());
        }

        [Fact]
        public void EveryLogLevelHasAText()
        {
            // Each enum value must have an entry in the table, so adding a level without a text
            // fails here.
            foreach (Log.Leaver l in Enum.GetValues(typeof(Log.Leaver)))
            {
                Assert.True(Log.WorkValueToTypeTable.ContainsKey(l), l.ToString());
            }
            Assert.Equal("错误", Log.WorkValueToTypeTable[Log.Leaver.ERR]);
        }
    }
}
