/*
 * Shows, for one device, the BMS data frame sends that were logged, with the newest first. When
 * the form loads, RefreshHistory calls the static ReadHistory. ReadHistory scans every .log file
 * in LogDir for lines holding a key built from the device type and ID, and returns file-and-line
 * pairs for the grid. The unit and channel properties appear only in the title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 数据帧历史发送记录: 客户端每次给设备发送 BMS 数据帧都写一行日志
    /// ("设备{类型}-{ID}发送BMS数据帧命令n"), 这里按日期列出该设备的这些记录(新的在前)
    /// </summary>
    public class BinDataHistory : Form
    {
        private readonly DataGridView _grid = new DataGridView();

        public BinDataHistory()
        {
            Size = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("colFile", Resource.fileName);
            _grid.Columns.Add("colRecord", Resource.message);
            _grid.Columns[1].FillWeight = 300;
            Controls.Add(_grid);
            Load += (s, e) => RefreshHistory();
        }

        public string SvrIP { get; set; }

        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public Dictionary<NetCommItem.Type, int> DicCount { get; set; }

        /// <summary>
        /// 日志目录(程序目录下的 LogData)
        /// </summary>
        public string LogDir { get; set; } = Path.Combine(Application.StartupPath, "LogData");

        private void RefreshHistory()
        {
            // The filter below uses only the device type and ID, so records of every unit and
            // channel of the device are listed.
            Text = string.Format("{0} {1}-{2}-{3}-{4}", SvrIP, DevType, DevID, UnitID, ChlID);
            _grid.Rows.Clear();
            // The grid is cleared and refilled on each load.
            foreach (Tuple<string, string> item in ReadHistory(LogDir, DevType, DevID))
            {
                _grid.Rows.Add(item.Item1, item.Item2);
            }
        }

        /// <summary>
        /// 读日志目录里全部 .log(UTF-16), 取出这台设备的 BMS 数据帧发送记录: (文件名, 行), 新文件在前
        /// </summary>
        public static List<Tuple<string, string>> ReadHistory(string logDir, DevType.type devType, ushort devID)
        {
            List<Tuple<string, string>> list = new List<Tuple<string, string>>();
            // A missing log directory gives an empty list instead of an error.
            if (!Directory.Exists(logDir))
            {
                return list;
            }
            // The enum prints its member name, so with ID 3 the key ends in "-3发送BMS数据帧".
            string key = string.Format("设备{0}-{1}发送BMS数据帧", devType, devID);
            // Files are ordered by full path in descending string order, so the file whose name
            // sorts last comes first.
            foreach (string file in Directory.GetFiles(logDir, "*.log").OrderByDescending(p => p))
            {
                try
                {
                    // ReadWrite sharing lets a file be opened even while another writer still has
                    // it open.
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                    {
                        List<string> lines = new List<string>();
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.Contains(key)) lines.Add(line);
                        }
                        // Reversing puts the last matching line of each file first, giving
                        // newest-first order within a file.
                        lines.Reverse();
                        list.AddRange(lines.Select(p => Tuple.Create(Path.GetFileName(file), p)));
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be read is logged and skipped, and the rest are still
                    // scanned.
                    LogFile.LogErr("BinDataHistory " + file + ": " + ex.Message);
                }
            }
            return list;
        }
    }
}
