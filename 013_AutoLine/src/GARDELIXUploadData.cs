/*
 * Carries one capacity_table row's header fields; InsertDataGARDELIX reassigns them for each
 * channel before building the insert.
 */
using System;

namespace AutoLine
{

    /// <summary>
    /// 写表类
    /// </summary>
    public class GARDELIXUploadData
    {
        public string Barcode;
        public string ProcessName;
        public double Capacity;
        public double Energy;
        public uint Result;
        public string ErrorCode;
        public string Starttime;
        public string Endtime;
        public DateTime FDate;
        public string Channel;
        public string HostName;
        /// <summary>
        /// Written to the flag column; no shown code changes it from 2.
        /// </summary>
        public uint flag = 2;
        public string StepFileName;


        public GARDELIXUploadData()
        {

        }

    }

}
