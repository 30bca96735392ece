/*
 * Keeps the last CAN, RS485 and SMBus send contents as JSON in a file under the configuration
 * directory. LoadConfig reads the file and reshapes the lists to the counts the caller will edit,
 * and SaveConfig writes the whole object back as indented JSON. Read and write errors are logged,
 * not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// 右键菜单"发送 CAN/RS485/SMBus 数据"上次发送的内容，存为配置目录下的 RightSendDbc.json
    /// </summary>
    public class RightSendDbcConfig
    {
        public List<DBC> ListCanBin { get; set; } = new List<DBC>();

        public List<DBC> ListRs485Bin { get; set; } = new List<DBC>();

        public SMBUS BinSmbus { get; set; }

        static string FilePath()
        {
            return Path.Combine(BTS.ConfigDir(), "RightSendDbc.json");
        }

        /// <summary>
        /// 读取保存的内容，并按要编辑的个数整理：nCanCount/nRs485Count 大于 0 时该列表正好这么多项
        /// (不足补空项，多的去掉)，为 0 时保持读到的内容；nSmbusCount 大于 0 且没有 SMBus 时新建一个
        /// </summary>
        public static RightSendDbcConfig LoadConfig(int nCanCount, int nRs485Count, int nSmbusCount)
        {
            // Starts as null, so a missing file, a failed read, or JSON that deserializes to null
            // all end in the fresh default object created below.
            RightSendDbcConfig config = null;
            string file = FilePath();
            try
            {
                if (File.Exists(file))
                {
                    config = JsonConvert.DeserializeObject<RightSendDbcConfig>(File.ReadAllText(file));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("读取{0}失败:{1}", file, ex.Message));
            }
            if (config == null)
            {
                config = new RightSendDbcConfig();
            }
            config.ListCanBin = Fit(config.ListCanBin, nCanCount);
            config.ListRs485Bin = Fit(config.ListRs485Bin, nRs485Count);
            // SMBus is a single object rather than a list, so nSmbusCount only decides whether one
            // is created; a stored object is kept whatever the count.
            if (nSmbusCount > 0 && config.BinSmbus == null)
            {
                config.BinSmbus = new SMBUS();
            }
            return config;
        }

        /// <summary>
        /// Example: a list of 5 with nCount 3 loses items 3 and 4, and a list of 1 with nCount 3
        /// gains two new DBC. With nCount 0 or below the list is returned unchanged, although a
        /// null list still becomes an empty one.
        /// </summary>
        static List<DBC> Fit(List<DBC> list, int nCount)
        {
            if (list == null)
            {
                list = new List<DBC>();
            }
            if (nCount <= 0)
            {
                return list;
            }
            while (list.Count < nCount)
            {
                list.Add(new DBC());
            }
            if (list.Count > nCount)
            {
                list.RemoveRange(nCount, list.Count - nCount);
            }
            return list;
        }

        public void SaveConfig()
        {
            string file = FilePath();
            try
            {
                File.WriteAllText(file, JsonConvert.SerializeObject(this, Formatting.Indented));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("保存{0}失败:{1}", file, ex.Message));
            }
        }
    }
}
