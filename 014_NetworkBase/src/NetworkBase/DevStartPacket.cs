/*
 * Handles command 0x0301. Decode reads a 200-byte path, an IP value, a 40-byte flow GUID and a
 * channel count, then for each channel a 1-based number and two 128-byte text fields, storing
 * 0-based entries in ListChnlmes. Encode then reports from those same entries, using each one's
 * Finished and Result flags to decide what goes into the reply. Fixed-size text fields are decoded
 * without trimming, so any padding bytes stay in the resulting characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
namespace NetworkBase
{
    public class DevStartPacket : DevPacketFC
    {
        private char[] _path;
        public char[] Path
        {
            set { _path = value; }
            get { return _path; }
        }
        private char[] _flowGuid;
        public char[] FlowGuid
        {
            set { _flowGuid = value; }
            get{ return _flowGuid; }
        }
        private char[] _chnlMes;
        public char[] ChnlMes
        {
            set { _chnlMes = value; }
            get { return _chnlMes; }
        }

        /// <summary>
        /// One decoded channel entry; Finished and Result are set elsewhere before Encode reads
        /// them to choose each channel's status.
        /// </summary>
        public class ChnlMesStruct
        {
            public Int16 ChnlIndex { get; set; }
            public string BatteryCode { get; set; }
            public string BatteryMark { get; set; }

            private bool _finished;
            public bool Finished
            {
                get { return _finished; }
                set { _finished = value; }
            }

            private bool _result;
            public bool Result
            {
                get { return _result; }
                set { _result = value; }
            }
        }
        private List<ChnlMesStruct> _listChnlmes = new List<ChnlMesStruct>();
        public List<ChnlMesStruct> ListChnlmes
        {
            set { _listChnlmes = value; }
            get { return _listChnlmes; }
        }
        public DevStartPacket()
            : base()
        {
            this._cmd = 0x0301;
        }
        public override void Decode(List<byte> data)
        {
            int idx = 2;
            // The path is decoded as UTF-8 while the flow GUID below uses Encoding.Default, so the
            // two fields may decode differently on the same bytes.
            this._path = System.Text.Encoding.UTF8.GetChars(EncodeDecodeBase.DecodeBuf(data, ref idx, 200));
            this._ip = EncodeDecodeBase.DecodeInt32(data, ref idx, true);
            this._flowGuid = System.Text.Encoding.Default.GetChars(EncodeDecodeBase.DecodeBuf(data, ref idx, 40));
            this._chnlNums = EncodeDecodeBase.DecodeInt16(data, ref idx, false);

            for (int i = 0; i < _chnlNums; i++)
            {
                ChnlMesStruct stu = new ChnlMesStruct();
                // Wire channel 1 becomes index 0 here; Encode adds the 1 back.
                stu.ChnlIndex =  (short)(EncodeDecodeBase.DecodeInt16(data, ref idx, false)-1);
                // The battery code and mark each take exactly 128 bytes, so idx advances 256 bytes
                // per channel after the 2-byte number.
                stu.BatteryCode = new string(System.Text.Encoding.UTF8.GetChars(EncodeDecodeBase.DecodeBuf(data, ref idx, 128)));
                stu.BatteryMark = new string(System.Text.Encoding.UTF8.GetChars(EncodeDecodeBase.DecodeBuf(data, ref idx, 128)));
                this._listChnlmes.Add(stu);
            }


        }
        public override void Encode(List<byte> data)
        {
            // Entries go into a separate list first because their count must be written before
            // them and is only known after the loop.
            List<byte> l2 = new List<byte>();
            Int16 count = 0;
            foreach (var item in _listChnlmes)
            {
                // Unfinished channels are sent with status -1, finished but failed ones with 1,
                // and finished successful ones are left out; e.g. entries at indexes 0
                // (unfinished), 1 (failed) and 2 (passed) give count 2 and entries (1, -1), (2,
                // 1).
                if (!item.Finished) 
                {
                    count++;
                    // This increments ChnlIndex on the stored entry itself, so after Encode the
                    // entry holds its 1-based number.
                    EncodeDecodeBase.EncodeValue(l2, ++item.ChnlIndex, false);
                    EncodeDecodeBase.EncodeValue(l2, (Int16)(-1), false);
                }
                else if (!item.Result)
                {
                    count++;
                    EncodeDecodeBase.EncodeValue(l2, ++item.ChnlIndex, false);
                    EncodeDecodeBase.EncodeValue(l2, (Int16)(1), false);
                }
            }
            // The code equals the number of channels written, the same value as the count that
            // precedes the entries.
            _code = count;
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this._code, false);
            EncodeDecodeBase.EncodeValue(data, this._ip, true);
            EncodeDecodeBase.EncodeValue(data, this._chnlNums, false);
            // The count is added to data, followed by the per-channel entries built in l2.
            EncodeDecodeBase.EncodeValue(data, count, false);
            data.AddRange(l2);
        }

    }
}
