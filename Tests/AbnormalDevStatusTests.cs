/*
 * Checks that the client's private abnormal-status handler turns an encoded 0x821C reply into an
 * OnUploadStatusChange event whose TAbnormalDevStatus carries the body's Status and the header's
 * DevType and DevID.
 */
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
            // DevType and DevID are set only on the header, so the asserts on 3 and 7 show they
            // are taken from it.
            send.DevType = 3;
            send.DevID = 7;
            var buf = new List<byte>();
            send.Encode(buf);

            var client = new Client("127.0.0.1:1", null, ClientVersion.V513, true);
            // the client's message thread hands posted events to OnLineMsg
            NetEvent ev = null;
            var got = new System.Threading.ManualResetEvent(false);
            client.OnLineMsg += e => { if (e.MsgType == NetEvent.type.OnUploadStatusChange) { ev = e; got.Set(); } };
            // The private handler is called by reflection with the encoded bytes; the event
            // arrives on the client's message thread, so the test waits up to 5 seconds.
            typeof(Client).GetMethod("OnRespAlnormalDevStatus", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(client, new object[] { buf });

            Assert.True(got.WaitOne(5000));
            var status = Assert.IsType<TAbnormalDevStatus>(ev.Msg1);
            Assert.Equal(1u, status.Status);
            Assert.Equal(3u, status.DevType);
            Assert.Equal(7u, status.DevID);
        }
    }
}
