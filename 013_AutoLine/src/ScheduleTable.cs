/*
 * Holds one test schedule record as plain settable properties: the machine, device number and
 * zone, the test and schedule file names and path, start and end times kept as text, an over flag,
 * and product and operator details. Nothing here validates the values or relates them to each
 * other.
 */
using System;
using System.IO;

namespace AutoLine
{
    [Serializable]
    public class ScheduleTable
    {
        private string _machineID;
        
        private ushort _deviceNo;
        
        private byte _zoneNo;

        private string _testName;
        
        private string _fileName;
       

        private string _schedule;
        
        private string _path;
       
        /// <summary>
        /// Start and end times are strings, so this class checks neither their format nor their
        /// order.
        /// </summary>
        private string _startTime;

        private string _endTime;

        /// <summary>
        /// OverFlag is a byte with no meanings defined here. It starts at 0, and any meaning comes
        /// from the code that sets it.
        /// </summary>
        private byte _overFlag;

        public string MachineID
        {
            get { return _machineID; }
            set { _machineID = value; }
        }

        public ushort DeviceNo
        {
            get { return _deviceNo; }
            set { _deviceNo = value; }
        }

        public byte ZoneNo
        {
            get { return _zoneNo; }
            set { _zoneNo = value; }
        }

        public string TestName
        {
            get { return _testName; }
            set { _testName = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string Schedule
        {
            get { return _schedule; }
            set { _schedule = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Only IschangeAgDevice among the auto-properties below has an initial value; the strings
        /// stay null until assigned.
        /// </summary>
        public byte OverFlag
        {
            get { return _overFlag; }
            set { _overFlag = value; }
        }
        //产品号
        public string EndProductNO { get; set; }
        //对应的测试设备是否换设备
        public bool IschangeAgDevice { get; set; } = false;
        //负责人
        public string CreateBy { get; set; }
        //开始时间
        public string StartDate { get; set; }
        //操作人
        public string Operator { get; set; } 
    }
}
