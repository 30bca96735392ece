/*
 * Converts a Plus device's stored step DBC packet into the older ProtocSetDBC message, then
 * decodes it with DBCDecode.Decode, so both device kinds share one decoder. The bytes are parsed,
 * each field is copied across, and the rebuilt message is serialized again before it is passed on.
 * Any exception along the way is logged and returns false.
 */
using System;
using System.Collections.Generic;
using BTSCS;
using Common;
using SELNEVEX;

namespace GARRAVEX.Net
{
    /// <summary>
    /// Plus 设备的通道 DBC 数据：数据库中保存的是启动时下发的 TPacketSetStepDBC(0x226)，
    /// 内容与旧版 ProtocSetDBC 相同，只是字段号不同，转换后按 DBCDecode.Decode 解包。
    /// </summary>
    public class DBCDecodePlus
    {
        public static bool Decode(byte[] dbcChar, ref List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups)
        {
            try
            {
                TPacketSetStepDBC plus = TPacketSetStepDBC.ParseFrom(dbcChar);
                ProtocSetDBC.Builder b = ProtocSetDBC.CreateBuilder();
                // Optional scalars are copied only when present, so a field missing from the Plus
                // packet stays absent in the converted message instead of being set to its
                // default.
                if (plus.HasCanDbcCount)
                    b.CanDbcCount = plus.CanDbcCount;
                if (plus.HasRs485DbcCount)
                    b.Rs485DbcCount = plus.Rs485DbcCount;
                if (plus.HasSmbusPath)
                    b.SmbusPath = plus.SmbusPath;
                b.AddRangeDBCData(plus.DBCDataList);
                b.AddRangeDBC485Data(plus.DBC485DataList);
                b.AddRangeSmbusData(plus.SmbusDataList);
                b.AddRangeCustomVarGroup(plus.CustomVarGroupList);
                return DBCDecode.Decode(b.Build().ToByteArray(), ref listDbc, Smbus, cusVarGroups);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
