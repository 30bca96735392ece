using System;
using System.Data;
using Common;
using Common.Ndc;

namespace TestCSharp
{
    /// <summary>
    /// 把数据库里的一个测试导出成 NDC 文件(MysqlToNdc 按 NDC 版本选子类): 子类在 Run 里逐个导出主通道、各辅助通道和日志,
    /// 每导完一个 _fileIndex 加一; 进度(OnProgress, 本测试的百分比)与消息(OnOutPut)交给窗口
    /// </summary>
    public abstract class MySqlToNdcBase
    {
        /// <summary>主通道第一张表放的记录数, 更多的在第二张表里(同 NdcToMysqlWnd 导入时的分表)</summary>
        protected const uint FIRST_TABLE_DATA_COUNT = 500000;
        /// <summary>一次缓存、写文件的块数</summary>
        protected const int NdcBufBlockCount = 1024;

        public class NdcEvent : EventArgs
        {
            public Log.Leaver LogLever;
            public string Msg;
            /// <summary>本测试的进度, 0~100</summary>
            public double Value;
        }

        public delegate void NDCMsg(object sender, NdcEvent e);
        public event NDCMsg OnOutPut;
        public event NDCMsg OnProgress;

        protected string _svrIP = "127.0.0.1";
        protected MysqlToNdc.TestParam _test;
        protected NdcFile _ndc;
        /// <summary>本测试要导出的数据个数(主通道、各辅助通道、日志)与已导完的个数</summary>
        protected int _fileCount;
        protected int _fileIndex;
        /// <summary>当前这份数据的记录数与已读到的位置</summary>
        protected int _currFileDataCount;
        protected int _currFileDataIndex;

        public abstract void Run();

        protected void OutPut(Log.Leaver lever, string strMsg)
        {
            NDCMsg handler = OnOutPut;
            if (handler != null)
            {
                handler(this, new NdcEvent { LogLever = lever, Msg = strMsg });
            }
        }

        /// <summary>按已导完的个数与当前这份的读取位置报本测试的进度</summary>
        protected void UpdateProgress()
        {
            NDCMsg handler = OnProgress;
            if (handler == null || _fileCount <= 0)
            {
                return;
            }
            double curr = _currFileDataCount > 0 ? Math.Min(1.0, (double)_currFileDataIndex / _currFileDataCount) : 0;
            handler(this, new NdcEvent { Value = Math.Min(100.0, (_fileIndex + curr) * 100.0 / _fileCount) });
        }

        /// <summary>测试的主通道记录数: 两张表里本测试的最大序号</summary>
        protected uint GetDataCount()
        {
            uint count = MaxSeqID("select max(seq_id) as n from " + _test.FirstTableName + " where chl_id = " + _test.ChlID + " and test_id = " + _test.TestID);
            if (!string.IsNullOrWhiteSpace(_test.SecondTableName))
            {
                count = Math.Max(count, MaxSeqID("select max(seq_id) as n from " + _test.SecondTableName));
            }
            return count;
        }

        private uint MaxSeqID(string strSql)
        {
            DataView dv = MySqlHelper.Execute(_svrIP, strSql);
            return dv != null && dv.Count > 0 ? Sql.ParseUInt32(dv, 0, "n") : 0;
        }
    }
}
