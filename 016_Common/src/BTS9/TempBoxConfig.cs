/*
 * Holds one temperature chamber protocol: connection settings, a variable table, messages built
 * from send and receive segments, and message groups. Segments refer to variables by VarID, and
 * LinkVars turns those IDs into direct Var references. CheckError reads those references, so
 * LinkVars must run before it. CheckError collects every problem it finds instead of stopping at
 * the first, and it returns an empty list when the configuration passes.
 */
using System.Collections.Generic;
using System.Linq;
using static BTS9.TempBoxEnum;

namespace BTS9
{
    /// <summary>
    /// 9系列温箱的一套配置(协议): 通讯设置、变量、消息和消息组; 存成XML文件(XmlTempBox),
    /// 也以XML存在数据库 tempbox_config_xml 表, 并由 Client9.SendSetTempBoxProtocal 下发给温箱控制器
    /// </summary>
    public class TempBoxConfig
    {
        /// <summary>配置名称</summary>
        public string ConfigName { get; set; } = string.Empty;
        /// <summary>保存它的客户端版本</summary>
        public string ClientVer { get; set; } = string.Empty;

        public TempBoxComConfig ComCofig { get; set; } = new TempBoxComConfig();
        public List<TempBoxVar> VarList { get; set; } = new List<TempBoxVar>();
        public List<TempBoxMsg> MsgList { get; set; } = new List<TempBoxMsg>();
        public List<TempBoxMsgGroup> MsgGroupList { get; set; } = new List<TempBoxMsgGroup>();

        /// <summary>读入后让各收发段指回变量表中的变量(按 VarID)</summary>
        public void LinkVars()
        {
            foreach (TempBoxSendReceiveSegment seg in MsgList.SelectMany(m => m.SendSegmentList.Concat(m.ReceiveSegmentList)))
            {
                // A VarID with no match sets Var to null; if VarIDs are duplicated, the first
                // variable wins.
                seg.Var = VarList.FirstOrDefault(v => v.VarID == seg.VarID);
            }
        }

        /// <summary>
        /// 检查配置: 变量名为空或重复、定长变量长度为0, 消息名为空或没有收发段、段没有变量、校验范围越界, 网口没有端口
        /// </summary>
        public List<TempBoxConfigError> CheckError()
        {
            List<TempBoxConfigError> list = new List<TempBoxConfigError>();
            foreach (TempBoxVar var in VarList)
            {
                if (string.IsNullOrWhiteSpace(var.VarName))
                {
                    // An unnamed variable is reported by its VarID.
                    list.Add(Err(TempBoxErrorType.VarNameEmpty, var.VarID.ToString()));
                }
                else if (VarList.Count(v => v.VarName == var.VarName) > 1)
                {
                    // Each variable sharing the name adds its own error, so two variables named T
                    // give two VarNameRepeat entries.
                    list.Add(Err(TempBoxErrorType.VarNameRepeat, var.VarName));
                }
                // Only varint variables may have a VarLen of 0.
                if (var.VarType != TempBoxVarType.varint && var.VarLen == 0)
                {
                    list.Add(Err(TempBoxErrorType.VarLenErr, var.VarName));
                }
            }
            foreach (TempBoxMsg msg in MsgList)
            {
                if (string.IsNullOrWhiteSpace(msg.CmdName))
                {
                    list.Add(Err(TempBoxErrorType.MsgNameEmpty, string.Empty));
                }
                // A ReceiveOnly message skips its send segments and a SendOnly message skips its
                // receive segments; SendAndReceive checks both.
                List<TempBoxSendReceiveSegment> send = msg.SendReceiveMode == TempBoxSendReceiveType.ReceiveOnly ? null : msg.SendSegmentList;
                List<TempBoxSendReceiveSegment> recv = msg.SendReceiveMode == TempBoxSendReceiveType.SendOnly ? null : msg.ReceiveSegmentList;
                foreach (List<TempBoxSendReceiveSegment> segs in new[] { send, recv })
                {
                    if (segs == null)
                    {
                        continue;
                    }
                    if (segs.Count == 0)
                    {
                        list.Add(Err(TempBoxErrorType.MsgNoSegment, msg.CmdName));
                    }
                    for (int i = 0; i < segs.Count; i++)
                    {
                        TempBoxSendReceiveSegment seg = segs[i];
                        if (seg.Var == null)
                        {
                            // Positions are reported counting from 1, for example "Read: 3" for
                            // the third segment.
                            list.Add(Err(TempBoxErrorType.SegmentNoVar, string.Format("{0}: {1}", msg.CmdName, i + 1)));
                        }
                        else if (seg.Var.VarType == TempBoxVarType.crc && (seg.Bgn > seg.End || seg.End >= i))
                        {
                            // A crc segment's range must run forward and end before the crc
                            // segment's own 0-based position in the list. At position 3, Bgn 0
                            // with End 2 passes, while End 3 fails.
                            list.Add(Err(TempBoxErrorType.CrcRangeErr, string.Format("{0}: {1}", msg.CmdName, i + 1)));
                        }
                    }
                }
            }
            // Serial settings are not checked, and a null ComCofig is reported the same way as a
            // network port of 0.
            if (ComCofig == null || (ComCofig.ComType == TempBoxConnectMode.Net && ComCofig.IPPort == 0))
            {
                list.Add(Err(TempBoxErrorType.ComConfigErr, ConfigName));
            }
            return list;
        }

        private static TempBoxConfigError Err(TempBoxErrorType type, string msg)
        {
            return new TempBoxConfigError { ErrorType = type, ErrMsg = msg };
        }
    }
}
