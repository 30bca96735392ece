/*
 * Checks the network framing end to end. A protobuf payload larger than one frame is split by the
 * start command's routine into frames marked Sub and a final End. The frames are encoded into one
 * byte stream and fed back in 7-byte reads. Complete frames are cut off the front of the receive
 * buffer with the Packet check and length helpers, then decoded and rejoined through JoinSub.
 * Other facts covered: a single-frame reply has its proto and result parsed on decode, a short
 * frame and a damaged frame get different refusal codes, a repeated per-channel start leaves
 * condition buffers unchanged, and each start-reply channel entry adds 4 bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Network;
using SELNEVEX;
using Xunit;

namespace BTS.Tests
{
    public class NetworkFrameTests
    {
        /// <summary>Gives the test the start command's way of splitting a message into frames.</summary>
        class SubCmd : CmdToSvrPlus
        {
            /// <summary>
            /// The last two base arguments reappear on every decoded frame as DevType 3 and DevID
            /// 7, which the large-payload test asserts.
            /// </summary>
            public SubCmd() : base(null, 3, 7) { }
            public List<Network.PacketPlus> Split(ProtoInterface proto, ushort cmd)
            {
                var list = new List<Network.PacketPlus>();
                // SetSubCmd appends the frames to the list in sending order. The caller relies on
                // that order: every frame but the last is marked Sub and the last is marked End.
                SetSubCmd(proto, cmd, list);
                return list;
            }
        }

        /// <summary>
        /// Each of the 200 steps has a remark of "step remark " plus its index plus 30 'x'
        /// characters. For example, step 5 carries 43 characters. Together they push the serialized
        /// size past PacketPlus.SubBufLen, which is asserted before splitting.
        /// </summary>
        static TPacketStepData BigStepData()
        {
            var b = TPacketStepData.CreateBuilder();
            for (int i = 0; i < 200; i++)
            {
                var step = TStepInfo.CreateBuilder();
                step.StepID = (uint)(i + 1);
                step.SubStepRemark = "step remark " + i + new string('x', 30);
                b.StepInfoList.Add(step.Build());
            }
            return b.Build();
        }

        /// <summary>
        /// Pulls every complete frame off the front of a receive buffer, as the connection does.
        /// </summary>
        static List<byte[]> TakeFrames(List<byte> buf)
        {
            var frames = new List<byte[]>();
            // CheckPacket returns 0 only when a complete, valid frame sits at the front. Any other
            // result (-4 for too short, -5 for damaged, as the refusal test shows) ends the loop
            // and leaves the bytes for the next read to extend.
            while (Packet.CheckPacket(buf) == 0)
            {
                int len = Packet.GetMsgLenFromData(buf);
                frames.Add(buf.Take(len).ToArray());
                // Removing exactly the frame's declared length moves the next frame's head to
                // index 0, which is what CheckPacket and GetMsgLenFromData read from.
                buf.RemoveRange(0, len);
            }
            return frames;
        }

        [Fact]
        public void LargePayloadIsSplitAndJoinedAcrossTcpReads()
        {
            TPacketStepData data = BigStepData();
            Assert.True(data.SerializedSize > Network.PacketPlus.SubBufLen);

            // 516 is the extended command number, and every decoded frame must report it back as
            // CmdEx.
            List<Network.PacketPlus> frames = new SubCmd().Split(data, 516);
            Assert.True(frames.Count >= 2);
            Assert.All(frames.Take(frames.Count - 1), f => Assert.Equal(Network.PacketPlus.SubFlag.Sub, f.SubFlagg));
            Assert.Equal(Network.PacketPlus.SubFlag.End, frames.Last().SubFlagg);

            var stream = new List<byte>();
            foreach (var f in frames)
                f.Encode(stream);

            // deliver the byte stream in reads of 7 bytes, so frames arrive cut in pieces
            var recv = new List<byte>();
            var dicSub = new Dictionary<string, List<byte>>();
            byte[] whole = null;
            int nFrames = 0;
            // The stream is read in 7-byte slices, and the last slice may be shorter. For a
            // 30-byte stream the reads start at 0, 7, 14, 21 and 28, and the last one adds only 2
            // bytes. A frame is taken as soon as its final byte has arrived.
            for (int i = 0; i < stream.Count; i += 7)
            {
                recv.AddRange(stream.Skip(i).Take(7));
                foreach (byte[] frame in TakeFrames(recv))
                {
                    nFrames++;
                    // A fresh response object is used for each frame, so no decoding state carries
                    // over. Only dicSub keeps the parts between frames.
                    var resp = new Network.PacketPlusResp();
                    resp.ParseProto += TPacketStepData.ParseFrom;
                    Assert.True(resp.Decode(frame) > 0);
                    Assert.Equal(516, resp.CmdEx);
                    Assert.Equal(3, resp.DevType);
                    Assert.Equal(7, resp.DevID);
                    Assert.Null(resp.Proto);   // a part of a payload is not parsed on its own
                    // JoinSub keeps the parts in dicSub. When it reports the payload complete, its
                    // joined bytes are kept as the whole payload.
                    if (SELNEVEX.PacketPlus.JoinSub(dicSub, resp, out byte[] joined))
                        whole = joined;
                }
            }

            // Every sent frame must come back, with no bytes left in the buffer. The rejoined
            // bytes must equal the original serialization and parse back to all 200 steps.
            Assert.Equal(frames.Count, nFrames);
            Assert.Empty(recv);
            Assert.Equal(data.ToByteArray(), whole);
            Assert.Equal(200, TPacketStepData.ParseFrom(whole).StepInfoCount);
        }

        [Fact]
        public void SingleFrameReplyIsParsedOnDecode()
        {
            // ResultEx is set before Encode, so the value 5 read back after Decode can only have
            // travelled inside the frame.
            var send = new SELNEVEX.PacketPlusResp(0x8206, TRespStartConfirm.CreateBuilder().SetTestId(42).Build());
            send.ResultEx = 5;
            var buf = new List<byte>();
            send.Encode(buf);

            // HEAD_CMD_EX marks an extended-command frame, as opposed to the HEAD_CMD head that a
            // plain PacketLogin frame carries.
            Assert.Equal(Packet.HEAD_CMD_EX, Packet.GetHeadFromData(buf));
            Assert.Equal(0x8206, Packet.GetCmdExFromData(buf));
            var resp = new SELNEVEX.PacketPlusResp(0, null);
            resp.ParseProto += TRespStartConfirm.ParseFrom;
            // Decode returns the number of bytes it consumed, here the whole frame. Because
            // ParseProto is subscribed beforehand, an unsplit payload is parsed during Decode.
            Assert.Equal(buf.Count, resp.Decode(buf.ToArray()));
            Assert.Equal(42u, ((TRespStartConfirm)resp.Proto).TestId);
            Assert.Equal(5u, resp.ResultEx);
        }

        [Fact]
        public void DamagedOrShortFrameIsRefused()
        {
            var buf = new List<byte>();
            new PacketLogin { ClientType = 2, Version = 513 }.Encode(buf);
            Assert.Equal(Packet.HEAD_CMD, Packet.GetHeadFromData(buf));
            Assert.Equal(0, Packet.CheckPacket(buf));

            // Dropping only the last byte makes the frame short, which gives -4.
            Assert.Equal(-4, Packet.CheckPacket(buf.Take(buf.Count - 1).ToList()));
            // Flipping one bit in the third byte from the end keeps the length intact. CheckPacket
            // then reports -5 instead of -4, and Decode refuses the frame with a negative result.
            buf[buf.Count - 3] ^= 0x01;
            Assert.Equal(-5, Packet.CheckPacket(buf));
            Assert.True(new PacketLogin().Decode(buf.ToArray()) < 0);
        }

        /// <summary>Starting one step list per channel twice leaves each channel's encoded condition buffers as after the first start.</summary>
        [Fact]
        public void PerChannelStartSentTwiceKeepsConditionBuffers()
        {
            var client = new Client("127.0.0.1:1", null, Common.Version.ClientVersion.V513, false);
            var dev = new Common.Device { DevType = Common.DevType.type.BTS83, DevID = 1, TempMap = new Common.TempBoxMap() };
            // The private device dictionary is filled directly, under the key MakeDevUid builds
            // from the device type and ID 1, so SendStart83 can find the device.
            var dicDev = (Dictionary<uint, Common.Device>)typeof(Client).GetField("_dicDev", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
            dicDev[Common.ValueValidate.MakeDevUid((byte)dev.DevType, 1)] = dev;
            var chls = new List<Common.Channel>();
            var stepList = new List<Common.StepDefine>();
            for (int c = 1; c <= 2; c++)
            {
                chls.Add(new Common.Channel { DevType = dev.DevType, DevID = 1, UnitID = 1, ChlID = c });
                var step = new Common.Step();
                step.ListStep.Add(new Common.StepItem());
                var def = new Common.StepDefine { DevType = (byte)dev.DevType, DevID = 1, UnitID = 1, ChlID = c, ChlStep = step };
                def.SetChlInfo();
                stepList.Add(def);
            }
            // Only channel 1's step gets a condition buffer, so any "cnd" seen on channel 2 must
            // have come from the start routine.
            stepList[0].ChlStep.ListStep[0].ListEncodeCndBuf.Add("cnd");   // the first program's encoded condition
            var send = typeof(Client).GetMethod("SendStart83", BindingFlags.NonPublic | BindingFlags.Instance);
            // SendStart83 is invoked twice with the same channels and step list. The assertion
            // then requires channel 2 to hold exactly one "cnd", so the second start must not add
            // a duplicate.
            for (int n = 0; n < 2; n++)
                send.Invoke(client, new object[] { chls, stepList[0].ChlStep, new List<Common.BarcodeDefine>(), stepList, null, false });
            Assert.Equal(new object[] { "cnd" }, stepList[1].ChlStep.ListStep[0].ListEncodeCndBuf);
        }

        /// <summary>The start reply lists each channel that did not start after the count (channel, status).</summary>
        [Fact]
        public void DevStartReplyCarriesTheEntryOfAChannelThatDidNotStart()
        {
            // An empty start packet gives the baseline size. One channel entry must add exactly 4
            // bytes to it.
            var none = new List<byte>();
            new NetworkBase.DevStartPacket().Encode(none);
            var rsp = new NetworkBase.DevStartPacket();
            rsp.ListChnlmes.Add(new NetworkBase.DevStartPacket.ChnlMesStruct { ChnlIndex = 2, Finished = true, Result = false });
            var one = new List<byte>();
            rsp.Encode(one);
            Assert.Equal(none.Count + 4, one.Count);
        }
    }
}
