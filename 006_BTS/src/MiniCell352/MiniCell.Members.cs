/*
 * Holds the nested helper types and per-instance state that the MiniCell partial class works from.
 * These include grid columns and menu items that carry a PlcStatus.type, immutable output-box
 * messages with a per-box, per-fixture record of what has been drawn, and a per-key log writer. It
 * also keeps three buffers of sampled rows, each paired by name with its own lock object, and the
 * start date of its sample file. SavePlcStatusDisplay persists the chosen status columns to the
 * Plus config or to an ini key, depending on _isAutoLinePlus. ResImage and ResImages turn PNG
 * bytes kept in the resources into images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using static Common.AutoLinePlusConfig;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    public partial class MiniCell
    {
        /// <summary>
        /// 夹具状态表的一列: ColType 为该列显示的 PLC 状态项
        /// </summary>
        public class FixDataGridViewCol : DataGridViewTextBoxColumn
        {
            /// <summary>
            /// The status item this column shows; Clone below must carry it over.
            /// </summary>
            public PlcStatus.type ColType { get; set; }

            /// <summary>
            /// DataGridView clones columns, for example when a column is used as a template.
            /// base.Clone only copies base-column properties, so without the next assignment the
            /// clone would hold the enum's default value instead of this column's ColType.
            /// </summary>
            public override object Clone()
            {
                FixDataGridViewCol col = (FixDataGridViewCol)base.Clone();
                col.ColType = this.ColType;
                return col;
            }
        }

        /// <summary>
        /// 夹具状态表表头右键菜单的一项: 勾选则显示 Typee 对应的列
        /// </summary>
        public class FixStatusMunuItem : ToolStripMenuItem
        {
            /// <summary>
            /// The status item whose column this menu entry shows or hides.
            /// </summary>
            public PlcStatus.type Typee { get; set; }
        }

        /// <summary>
        /// 输出框缓存的一条消息
        /// </summary>
        public class OutPutMsg
        {
            /// <summary>
            /// 消息序号(所有输出框共用, 递增)
            /// </summary>
            public long ID { get; private set; }
            /// <summary>
            /// 夹具号(0 = 不属于某个夹具)
            /// </summary>
            public int FixID { get; private set; }
            public string Msg { get; private set; }
            public Color TxtColor { get; private set; }

            /// <summary>
            /// All properties have private setters, so a message cannot change once it has been
            /// cached.
            /// </summary>
            public OutPutMsg(long id, int nFixID, string msg, Color color)
            {
                ID = id;
                FixID = nFixID;
                Msg = msg;
                TxtColor = color;
            }
        }

        /// <summary>
        /// 输出框对一个夹具的显示状态
        /// </summary>
        public class OutputFixStatus
        {
            /// <summary>
            /// 输出框当前显示的就是该夹具(切换夹具后为false, 下次刷新时清空重画)
            /// </summary>
            public bool IsSingleOutput { get; set; }
            /// <summary>
            /// 已画到输出框的最后一条消息序号
            /// </summary>
            public long OutPutSingleID { get; set; }
        }

        /// <summary>
        /// 把一条输出交给界面线程的 LogAppend
        /// </summary>
        private delegate void LogAppendDelegate(Color color, string text, RichTextBox richTextBox, int nFixID);

        /// <summary>
        /// 消防阀状态: 值为阀状态字节中的位号(位为0表示正常/关闭)
        /// </summary>
        private enum Firevalve
        {
            /// <summary>
            /// 排气阀
            /// </summary>
            Exhaust = 0,
            /// <summary>
            /// 进气阀
            /// </summary>
            Inlet = 1,
            /// <summary>
            /// 出气阀
            /// </summary>
            Outlet = 2,
            /// <summary>
            /// 异味
            /// </summary>
            Odor = 3,
        }

        /// <summary>
        /// 按资源层拆分的日志: 每个键(设备_层号)一个文件, 路径变了(换天)时换新文件
        /// </summary>
        private class MultiLog
        {
            /// <summary>
            /// _dicWriter and _dicPath share the same keys and are only changed together under
            /// _lock, so a key's recorded path always describes its open writer.
            /// </summary>
            private readonly Dictionary<string, System.IO.StreamWriter> _dicWriter = new Dictionary<string, System.IO.StreamWriter>();
            private readonly Dictionary<string, string> _dicPath = new Dictionary<string, string>();
            /// <summary>
            /// Both methods take this lock, so a WriteLine never runs while the same key's writer
            /// is being swapped.
            /// </summary>
            private readonly object _lock = new object();

            /// <summary>
            /// 为键打开(追加)日志文件; 已打开同一路径时不动
            /// </summary>
            public void CreatFixIDStreamWriter(string strKey, string strPath)
            {
                lock (_lock)
                {
                    string strOld;
                    // The early return needs both the same path and a live writer. A new path, for
                    // instance after a day change, falls through and replaces the writer.
                    if (_dicPath.TryGetValue(strKey, out strOld) && strOld == strPath && _dicWriter.ContainsKey(strKey))
                    {
                        return;
                    }
                    System.IO.StreamWriter old;
                    if (_dicWriter.TryGetValue(strKey, out old))
                    {
                        // The old writer is disposed before the new one is opened, so each key
                        // holds at most one open file.
                        old.Dispose();
                    }
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strPath));
                    // append is true, so reopening a file that already has lines keeps them and
                    // writes after them.
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(strPath, true, System.Text.Encoding.UTF8);
                    // AutoFlush puts each WriteLine on disk at once, because writers are only
                    // disposed when they are replaced and nothing else flushes them.
                    writer.AutoFlush = true;
                    _dicWriter[strKey] = writer;
                    _dicPath[strKey] = strPath;
                }
            }

            /// <summary>
            /// 写一行到键的日志文件(调试级别不写)
            /// </summary>
            public void WriteLog(Common.Log.Leaver leaver, string strKey, string strMsg)
            {
                // Debug lines are dropped before taking the lock.
                if (leaver == Common.Log.Leaver.Debug)
                {
                    return;
                }
                lock (_lock)
                {
                    System.IO.StreamWriter writer;
                    // A key that never went through CreatFixIDStreamWriter is skipped silently
                    // rather than raising an error.
                    if (_dicWriter.TryGetValue(strKey, out writer))
                    {
                        writer.WriteLine(strMsg);
                    }
                }
            }
        }

        /// <summary>
        /// 按资源层拆分的日志
        /// </summary>
        private MultiLog multiLog = new MultiLog();

        /// <summary>
        /// 锁定压合通道的一条采样(写到 lockdata_资源号.csv 的一行, 列见 ExportRealTimeDataCsv)
        /// </summary>
        private partial class RealTimeData
        {
            /// <summary>
            /// Every field is kept as text because the rows are written out as csv as they are.
            /// </summary>
            public string Unitno { get; set; }
            public string Channelnumber { get; set; }
            /// <summary>
            /// 电压(mV)
            /// </summary>
            public string voltage { get; set; }
            /// <summary>
            /// 电流(mA)
            /// </summary>
            public string current { get; set; }
            public string time { get; set; }
            /// <summary>
            /// 电芯温度(℃)
            /// </summary>
            public string TheCellTemperature { get; set; }
            /// <summary>
            /// 气压(kPa)
            /// </summary>
            public string AirPressure { get; set; }
            public string AmbientTemperatureLeft { get; set; }
            public string AmbientTemperatureRight { get; set; }
            /// <summary>
            /// 是否压合
            /// </summary>
            public string WhetherThePressing { get; set; }
        }

        /// <summary>
        /// 待写入 csv 的采样: 锁定压合时的实时数据、脱开时的采样、启动前的采样
        /// </summary>
        private List<RealTimeData> _listRealTimeData = new List<RealTimeData>();
        /// <summary>
        /// The disengage and before-start lists pair with lockDisengageSampleData and
        /// lockBeforeStartSampleData, just as _listRealTimeData pairs with lockRealTimeData.
        /// </summary>
        private List<RealTimeData> _listDisengageSampleData = new List<RealTimeData>();
        private List<RealTimeData> _listBeforeStartSampleData = new List<RealTimeData>();
        private readonly object lockRealTimeData = new object();
        private readonly object lockDisengageSampleData = new object();
        private readonly object lockBeforeStartSampleData = new object();

        /// <summary>
        /// 表头右键菜单: 选择夹具状态表显示哪些列
        /// </summary>
        private ContextMenuStrip _menuFixStatusHead = new ContextMenuStrip();
        /// <summary>
        /// 夹具状态表要显示的状态列
        /// </summary>
        private List<PlcStatus.type> _listPlcStatusDisplay = new List<PlcStatus.type>();
        /// <summary>
        /// 状态 → 夹具状态表的列
        /// </summary>
        private Dictionary<PlcStatus.type, FixDataGridViewCol> _dicFixStatusCol = new Dictionary<PlcStatus.type, FixDataGridViewCol>();
        /// <summary>
        /// 夹具号 → 压床是否压合
        /// </summary>
        private Dictionary<int, bool> _dictFixtureClampStatus = new Dictionary<int, bool>();
        /// <summary>
        /// 表格行号 → 合并单元格的起止行
        /// </summary>
        private Dictionary<int, Tuple<int, int>> _dicGridMerge = new Dictionary<int, Tuple<int, int>>();
        /// <summary>
        /// 手工选择过的工步路径
        /// </summary>
        private List<string> _listManualEntryStepPath = new List<string>();
        /// <summary>
        /// 各输出框(按控件名)缓存的消息
        /// </summary>
        private Dictionary<string, List<OutPutMsg>> _dicMsg = new Dictionary<string, List<OutPutMsg>>();
        /// <summary>
        /// 各输出框(按控件名)对各夹具的显示状态
        /// </summary>
        private Dictionary<string, Dictionary<int, OutputFixStatus>> _dicMsgFixtureStatus = new Dictionary<string, Dictionary<int, OutputFixStatus>>();
        /// <summary>
        /// 下一条输出消息的序号
        /// </summary>
        private long uID = 1;
        /// <summary>
        /// 产线配置文件名
        /// </summary>
        private string _configFileName = string.Empty;
        /// <summary>
        /// 采样数据文件的起始日期(到了间隔天数后换新文件)
        /// </summary>
        private DateTime _FileDate = DateTime.MinValue;
        /// <summary>
        /// These play the same role as _FileDate for the disengage and before-start sample files.
        /// </summary>
        private DateTime _DisengageSampleFileDate = DateTime.MinValue;
        private DateTime _BeforeStartSampleFileDate = DateTime.MinValue;

        /// <summary>
        /// 保存夹具状态表要显示的列
        /// </summary>
        private void SavePlcStatusDisplay()
        {
            // The Plus branch stores a copy of the list, so later edits to _listPlcStatusDisplay
            // do not reach the config object until the next save. The whole Plus config is then
            // written to ConfigFileName.
            if (_isAutoLinePlus)
            {
                ConfigVariable.Instance.ConfigPlus.listPlcStatusDisplay = new List<PlcStatus.type>(_listPlcStatusDisplay);
                AutoLineConfigPlus.SaveConfig(ConfigVariable.Instance.ConfigPlus, ConfigVariable.Instance.ConfigFileName);
            }
            else if (_autoLine != null)
            {
                // Otherwise the enum names are joined with commas and no spaces, so two selected
                // types become "Name1,Name2". When neither a Plus line nor _autoLine is set,
                // nothing is saved.
                _autoLine.WriteIni(PLC_STATUS_DISPLAY_KEY, string.Join(",", _listPlcStatusDisplay.Select(t => t.ToString())));
            }
        }

        /// <summary>
        /// MiniCell.resx 的图片(以 png 字节存放)
        /// </summary>
        private static Image ResImage(System.ComponentModel.ComponentResourceManager resources, string key)
        {
            // The "as" cast gives null when the key is missing or its value is not a byte array,
            // and null is then returned.
            byte[] buf = resources.GetObject(key) as byte[];
            // The MemoryStream is left open because a Bitmap built from a stream needs that stream
            // for as long as the Bitmap lives.
            return buf == null ? null : new Bitmap(new System.IO.MemoryStream(buf));
        }

        /// <summary>
        /// 图片列表: resx 中存一张图, 按列表的项数放入(设计器随后为每项设名字)
        /// </summary>
        private static void ResImages(ImageList list, System.ComponentModel.ComponentResourceManager resources, string key, int count)
        {
            // One image is decoded and the same instance is added count times; for count 3 the
            // list gains three entries of the same picture.
            Image image = ResImage(resources, key);
            // A null image stops the loop before it starts, so a missing resource leaves the list
            // unchanged.
            for (int i = 0; i < count && image != null; i++)
            {
                list.Images.Add(image);
            }
        }

        /// <summary>
        /// The ini key under which the non-Plus line stores the comma-joined status columns.
        /// </summary>
        private const string PLC_STATUS_DISPLAY_KEY = "PlcStatusDisplay";
    }
}
