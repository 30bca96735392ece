using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// 条码文件的读取: 目录 + 文件名 (不带扩展名), 扩展名为条码文件类型名 (如 Fixture3.Ini, Tray01.txt);
    /// 启动时备份在化成目录下的 FixtureN.csv 也由此读回
    /// </summary>
    public static partial class BarcodeFile
    {
        /// <summary>
        /// 读条码文件, 条码 i (从0起) 对应单元 i / nCountEachUnit + 1, 通道 i % nCountEachUnit + 1
        /// (CSV 文件带单元/通道列时以文件为准). 文件不存在或读失败时为空表
        /// </summary>
        /// <param name="bTrimBlank">true: 空条码不放入结果; false: 保留, 位置与通道对应</param>
        // The file name takes the type name as extension, as AutoLine.MELVOFENBarcode checks before loading; when that file is
        // missing, the CSV backup the start writes beside it (Serial_Num,Barcode,Retest,Dev,Unit,Chl) is read.
        // The callers pass false for bTrimBlank.
        public static List<BarcodeDefine> LoadBarcode(SystemSet.BarcodeFileType fileType, string strDir, string strName, int nCountEachUnit, bool bTrimBlank = false)
        {
            List<BarcodeDefine> list = new List<BarcodeDefine>();
            try
            {
                string strFile = Path.Combine(strDir ?? string.Empty, strName + "." + fileType);
                if (!File.Exists(strFile))
                {
                    strFile = Path.Combine(strDir ?? string.Empty, strName + ".csv");
                }
                if (!File.Exists(strFile))
                {
                    LogFile.LogErr(string.Format("条码文件{0}不存在", strFile));
                    return list;
                }
                if (string.Equals(Path.GetExtension(strFile), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    LoadCsvBarcode(strFile, nCountEachUnit, list);
                }
                else
                {
                    foreach (string strLine in File.ReadAllLines(strFile, Encoding.Default))
                    {
                        string line = strLine.Trim();
                        // ini: 跳过节名, 取 "键=条码" 的值; 其他文本: 一行一个条码
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            continue;
                        }
                        int nEq = line.IndexOf('=');
                        if (nEq >= 0)
                        {
                            line = line.Substring(nEq + 1).Trim();
                        }
                        list.Add(MakeBarcode(line, list.Count, nCountEachUnit));
                    }
                    // 末尾的空行不算通道
                    while (list.Count > 0 && string.IsNullOrEmpty(list[list.Count - 1].Barcode))
                    {
                        list.RemoveAt(list.Count - 1);
                    }
                }
                if (bTrimBlank)
                {
                    list.RemoveAll(b => string.IsNullOrWhiteSpace(b.Barcode));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("读条码文件失败:{0}", ex.Message));
            }
            return list;
        }

        /// <summary>
        /// 读启动前备份的条码 CSV (第1行为表头: Serial_Num,Barcode,Retest,Dev,Unit,Chl), 追加到 list
        /// </summary>
        public static void LoadCsvBarcode(string strFile, int nCountEachUnit, List<BarcodeDefine> list)
        {
            CsvStreamReader reader = new CsvStreamReader(strFile, Encoding.Default);
            for (int row = 2; row <= reader.RowCount; row++)
            {
                BarcodeDefine b = MakeBarcode((reader[row, 2] ?? string.Empty).Trim(), list.Count, nCountEachUnit);
                b.Retest = reader[row, 3] == "1";
                ushort devID;
                byte unitID;
                int chlID;
                if (ushort.TryParse(reader[row, 4], out devID))
                {
                    b.DevID = devID;
                }
                if (byte.TryParse(reader[row, 5], out unitID) && int.TryParse(reader[row, 6], out chlID))
                {
                    b.UnitID = unitID;
                    b.ChlID = chlID;
                }
                list.Add(b);
            }
        }

        private static BarcodeDefine MakeBarcode(string strBarcode, int nIndex, int nCountEachUnit)
        {
            int nEach = nCountEachUnit > 0 ? nCountEachUnit : 1;
            BarcodeDefine b = new BarcodeDefine();
            b.Barcode = strBarcode;
            b.Index = nIndex;
            b.UnitID = (byte)(nIndex / nEach + 1);
            b.ChlID = nIndex % nEach + 1;
            return b;
        }
    }
}
