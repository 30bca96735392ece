/*
 * Builds the BMS ID search request and holds its reply. PacketSearchBmsId wraps a
 * TPacketGetBmsSearch protobuf in a PacketPlus addressed to the given device and to the unit of
 * the first channel, and keeps the channel and item lists for use when the reply arrives.
 * PacketSearchBmsIdResp starts with an empty result list and is filled by DecodeProbuf from a
 * TRespGetBmsSearch reply.
 */
using System.Collections.Generic;
using Common;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// BMS ID 检索项
    /// </summary>
    public class SearchBmsID
    {
        /// <summary>检索指令类型(TPacketGetBmsSearch.SearchType)</summary>
        public uint SearchType;
    }

    /// <summary>
    /// BMS ID 检索命令(道半协议 0x022B，回应 0x822B TRespGetBmsSearch)
    /// </summary>
    public class PacketSearchBmsId : CmdToSvrPlus
    {
        public List<Channel> ListChl { get; private set; }
        public List<SearchBmsID> ListItem { get; private set; }

        public PacketSearchBmsId(OnLineInterface netWork, List<Channel> listChl, List<SearchBmsID> listItem, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            CurrCmdType = CmdType.SearchBmsId;
            ListChl = listChl;
            ListItem = listItem;
            TPacketGetBmsSearch.Builder builder = TPacketGetBmsSearch.CreateBuilder();
            // Only the first item's SearchType is sent; with a null or empty list the builder's
            // SearchType is left unset.
            if (listItem != null && listItem.Count > 0)
            {
                builder.SearchType = listItem[0].SearchType;
            }
            CmdPlus = new PacketPlus(BTSCS.PacketPlus.CMD_GET_BMS_SEARCH, builder.Build());
            CmdPlus.DevType = btDevType;
            CmdPlus.DevID = sDevID;
            // With no channels the request goes to unit 0.
            CmdPlus.UnitID = (listChl != null && listChl.Count > 0) ? listChl[0].UnitID : (byte)0;
        }
    }

    /// <summary>
    /// BMS ID 检索结果，随 SearchBmsIdSuccess 事件交给调用者
    /// </summary>
    public class PacketSearchBmsIdResp
    {
        public DevType.type DevType { get; private set; }
        public ushort DevID { get; private set; }
        public byte UnitID { get; private set; }
        public uint SearchType { get; private set; }
        public List<TCANSerachResult> ListResult { get; private set; }

        public PacketSearchBmsIdResp(DevType.type devType, ushort sDevID, byte btUnitID)
        {
            DevType = devType;
            DevID = sDevID;
            UnitID = btUnitID;
            ListResult = new List<TCANSerachResult>();
        }

        /// <summary>
        /// 从回应的 protobuf 取检索类型和检索结果
        /// </summary>
        public bool DecodeProbuf(TRespGetBmsSearch proto)
        {
            // A null reply returns false and leaves SearchType and ListResult as they were.
            if (proto == null)
            {
                return false;
            }
            SearchType = proto.SearchType;
            // ListResult becomes a new list each call, so adding to or removing from it doesn't
            // change the protobuf's own result list.
            ListResult = new List<TCANSerachResult>(proto.ResultList);
            return true;
        }
    }
}
