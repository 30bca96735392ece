/*
 * Keeps one temporary barcode CSV per server. SaveTempBarcode merges new rows into the file by
 * device type, device, unit and channel. LoadTempBarcode filters one device's rows into a
 * unit/channel map. Both read through ReadAll, which keys every row with Key. Both hold the same
 * static lock, so a save's read-merge-write cannot interleave with another save or a load in this
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 条码文件. 临时条码: 启动时下发的条码/备注按服务器保存, 设备重新上线建通道时读回
    /// 文件: 配置目录\TempBarcode\{服务器IP}.csv, 每行: 设备类型,设备号,单元号,通道号,条码,备注,BDMS条码,电池质量
    /// </summary>
    public static partial class BarcodeFile
    {
        private static readonly object _lock = new object();

        private static string TempBarcodeFile(string strSvrIP)
        {
            string dir = Path.Combine(BTS.ConfigDir(), "TempBarcode");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Colons become underscores because Windows file names cannot contain them, as in an
            // address with a port; the folder is created on first use.
            return Path.Combine(dir, (strSvrIP ?? string.Empty).Replace(':', '_') + ".csv");
        }

        /// <summary>
        /// 保存临时条码: 同一通道的旧记录被替换, 其他通道保留
        /// </summary>
        public static void SaveTempBarcode(string strSvrIP, List<BarcodeDefine> listBarcode)
        {
            // Null or empty input leaves the file untouched.
            if (listBarcode == null || listBarcode.Count == 0)
            {
                return;
            }
            lock (_lock)
            {
                string strFile = TempBarcodeFile(strSvrIP);
                Dictionary<string, string[]> dic = ReadAll(strFile);
                foreach (BarcodeDefine b in listBarcode)
                {
                    string[] row = new string[] { b.DevType.ToString(), b.DevID.ToString(), b.UnitID.ToString(), b.ChlID.ToString(),
                        b.Barcode ?? string.Empty, b.Remark ?? string.Empty, b.BdmsBarcode ?? string.Empty, b.BatteryMass ?? string.Empty };
                    // A row with the same first four columns replaces the earlier one, e.g. key
                    // "3-12-1-4" for type 3, device 12, unit 1, channel 4; null texts are stored
                    // as empty cells.
                    dic[Key(row)] = row;
                }
                // The whole merged set is rewritten from row 1, overwriting the old file; read or
                // write errors here are not caught and reach the caller.
                CsvStreamWriter writer = new CsvStreamWriter(strFile, Encoding.UTF8);
                int nRow = 1;
                foreach (string[] row in dic.Values)
                {
                    for (int col = 0; col < row.Length; col++)
                    {
                        writer[nRow, col + 1] = row[col];
                    }
                    nRow++;
                }
                writer.Save(false);
            }
        }

        /// <summary>
        /// 读一台设备的临时条码: 键为MakeUint32(单元号, 通道号), 值为(条码, 备注, BDMS条码, 电池质量); 没有文件时为空
        /// </summary>
        public static Dictionary<uint, Tuple<string, string, string, string>> LoadTempBarcode(string strSvrIP, byte btDevType, ushort sDevID)
        {
            Dictionary<uint, Tuple<string, string, string, string>> dic = new Dictionary<uint, Tuple<string, string, string, string>>();
            lock (_lock)
            {
                try
                {
                    foreach (string[] row in ReadAll(TempBarcodeFile(strSvrIP)).Values)
                    {
                        byte devType;
                        ushort devID, unitID, chlID;
                        // Rows whose first four cells don't parse, or that belong to another
                        // device, are skipped; when two rows give the same unit and channel, the
                        // later one wins.
                        if (byte.TryParse(row[0], out devType) && devType == btDevType
                            && ushort.TryParse(row[1], out devID) && devID == sDevID
                            && ushort.TryParse(row[2], out unitID) && ushort.TryParse(row[3], out chlID))
                        {
                            dic[ValueValidate.MakeUint32(unitID, chlID)] = new Tuple<string, string, string, string>(row[4], row[5], row[6], row[7]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("读临时条码失败:{0}", ex.Message));
                }
            }
            return dic;
        }

        private static string Key(string[] row)
        {
            // Matching is on text, so "1" and "01" are different keys.
            return string.Join("-", row.Take(4));
        }

        private static Dictionary<string, string[]> ReadAll(string strFile)
        {
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            if (!File.Exists(strFile))
            {
                return dic;
            }
            CsvStreamReader reader = new CsvStreamReader(strFile, Encoding.UTF8);
            for (int i = 1; i <= reader.RowCount; i++)
            {
                // Always eight cells: short rows get empty strings from the reader's out-of-range
                // rule, and cells past the eighth are dropped.
                string[] row = new string[8];
                for (int col = 0; col < row.Length; col++)
                {
                    row[col] = reader[i, col + 1];
                }
                dic[Key(row)] = row;
            }
            return dic;
        }
    }
}
