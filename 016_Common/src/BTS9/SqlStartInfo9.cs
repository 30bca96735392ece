/*
 * Plain data holder with one public field per column of a start-info row and no logic of its own.
 */
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>
    /// 9系列测试的启动信息(bts902_testinfo_h_* 表 data_type=0 的一行)
    /// </summary>
    public class SqlStartInfo9
    {
        public uint testID;
        public int startfirstStepID;
        public string creator;
        public string batch;
        public string battery_model;
        public string description;
        public string filename;
        public string stepname;
        /// <summary>开始、结束时间(1970年起的微秒)</summary>
        public ulong bgn_time;
        /// <summary>
        /// Uses the same unit as bgn_time: a value of 1,000,000 is one second past the 1970 start.
        /// </summary>
        public ulong end_time;
        public int test_datasn;
        public int mid_dev_id;
        public int chl_idrow;
        public int chl_idcol;
        public int mid_type;
        public int uploadserver;
        public int reset_step;
        public int test_result;
        public int ng_code;
        /// <summary>
        /// Starts as an empty list, so it is never null on a new object.
        /// </summary>
        public List<byte> ListReservedData1 = new List<byte>();
    }
}
