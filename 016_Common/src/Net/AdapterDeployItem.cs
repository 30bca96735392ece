/*
 * Holds one adapter's deployment settings. The device type and number are decoded on each read
 * from the combined DevUid. SetInitPlcComm builds the PLC communication list by merging database
 * entries with defaults position by position. CheckingParam then reports list positions whose
 * fields are blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 一台外部数据转换器的下发项: 所在服务器、设备、PLC轮询通讯参数及绑定的其他设备
    /// </summary>
    public class AdapterDeployItem
    {
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string SvrIP = string.Empty;

        /// <summary>设备标识(ValueValidate.MakeDevUid)</summary>
        public uint DevUid;

        public DevType.type DevTypee
        {
            // Decoded from DevUid on every read, so changing DevUid changes this value too.
            get { return (DevType.type)ValueValidate.GetDevTypeFromDevUid(DevUid); }
        }

        public ushort DevID
        {
            // Decoded from DevUid on every read, like DevTypee.
            get { return ValueValidate.GetDevIDFromDevUid(DevUid); }
        }

        public DevType.AdapterTypes AdapterType;

        /// <summary>PLC轮询通讯参数</summary>
        public List<AdapterPlcComm> ListPlcComm = new List<AdapterPlcComm>();

        /// <summary>绑定到本转换器的设备: 服务器IP, 设备类型, 设备号, 转换器类型</summary>
        public List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> ListBindDev = new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>();

        /// <summary>需要把配置下发给中位机(中位机上的配置与本次不同或查不到)</summary>
        public bool IsSendZwj;

        /// <summary>
        /// 通讯参数: 按序号取数据库中该设备的参数, 数据库没有的序号用默认参数
        /// </summary>
        public void SetInitPlcComm(List<AdapterPlcComm> listDefault, List<AdapterPlcComm> listDb)
        {
            // Null lists count as empty, so two nulls leave ListPlcComm empty.
            listDefault = listDefault ?? new List<AdapterPlcComm>();
            listDb = listDb ?? new List<AdapterPlcComm>();
            ListPlcComm = new List<AdapterPlcComm>();
            // The result is as long as the longer list; for 3 defaults and 2 database entries,
            // entries 0–1 come from the database and entry 2 from the defaults.
            for (int i = 0, n = Math.Max(listDefault.Count, listDb.Count); i < n; i++)
            {
                AdapterPlcComm src = i < listDb.Count ? listDb[i] : listDefault[i];
                // New objects are built from the Ip, Port and DevAddr values, so editing
                // ListPlcComm later does not touch the source lists' objects.
                ListPlcComm.Add(new AdapterPlcComm() { Ip = src.Ip, Port = src.Port, DevAddr = src.DevAddr });
            }
        }

        /// <summary>
        /// 检查通讯参数, IP/端口/设备地址为空的PLC记入listErr; 有错误时返回true
        /// </summary>
        public bool CheckingParam(List<AdapterErr> listErr)
        {
            for (int i = 0; i < ListPlcComm.Count; i++)
            {
                AdapterPlcComm comm = ListPlcComm[i];
                List<string> listEmpty = new List<string>();
                // Whitespace-only values count as empty.
                if (string.IsNullOrWhiteSpace(comm.Ip)) listEmpty.Add("IP");
                if (string.IsNullOrWhiteSpace(comm.Port)) listEmpty.Add("Port");
                if (string.IsNullOrWhiteSpace(comm.DevAddr)) listEmpty.Add("DevAddr");
                if (listEmpty.Count > 0)
                {
                    // The error records the PLC's position in ListPlcComm and names every empty
                    // field together, e.g. "IP,Port 为空".
                    listErr.Add(new AdapterErr() { ListSubIndex = new List<int>() { i }, Err = string.Join(",", listEmpty) + " 为空" });
                }
            }
            // The result checks the whole listErr, so entries that were already there before the
            // call also make it true.
            return listErr.Count > 0;
        }
    }
}
