using System.Collections.Generic;
using System.Reflection;
using Common.Version;
using Network;
using SELNEVEX;
using Xunit;

namespace BTS.Tests
{
    /// <summary>The abnormal-board reply (0x821C) reaches the client window as a TAbnormalDevStatus.</summary>
    public class AbnormalDevStatusTests
    {
        [Fact]
        public void AbnormalDevStatusReplyIsPostedWithHeaderDevice()
        {
            var send = new SELNEVEX.PacketPlusResp(0x821C, TRespAbnormalDevStatus.CreateBuilder().SetStatus(1).Build());
            send.DevType = 3;
            send.DevID = 7;
            var buf = new List<byte>();
            send.Encode(buf);

            var client = new Client("127.0.0.1:1", null, ClientVersion.V513, true);
            typeof(Client).GetMethod("OnRespAlnormalDevStatus", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(client, new object[] { buf });

            var posted = (List<NetEvent>)typeof(OnLineEx).GetField("_listMsgToParent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
            NetEvent ev = posted.Find(x => x.MsgType == NetEvent.type.OnUploadStatusChange);
            var status = Assert.IsType<TAbnormalDevStatus>(ev.Msg1);
            Assert.Equal(1u, status.Status);
            Assert.Equal(3u, status.DevType);
            Assert.Equal(7u, status.DevID);
        }
    }
}
