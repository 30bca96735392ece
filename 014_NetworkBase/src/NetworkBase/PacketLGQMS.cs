/*
 * Builds and parses the framed text messages exchanged with the QMS host. The abstract base holds
 * a header of direction, equipment ID, type, reply flag, message ID and a four-digit sequence
 * number. Each concrete packet sets those header values in its constructor and takes the next
 * number from a static counter for its message kind. To encode, EncodeHead builds the header
 * string, a JSON body (or "{}") is appended, and the whole text goes as UTF-16 bytes to
 * EncodeDecodeBase.EncodeValue. To decode, DecodeHead reads the fixed-width header, and the
 * remaining bytes are read with Encoding.Default and deserialized into the packet's JSON class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using Newtonsoft.Json;

namespace NetworkBase
{
    //===================================
    //================================QMS报文主体
    //===================================

    public abstract class PacketLGQMS
    {
        //BELVATOR-QMS
        private char _direction = 'E';      //[ 1] 消息发送方向:E-->主机LG,H-->EQP
        /// <summary>
        /// DecodeHead reads this field as exactly 20 bytes, but EncodeHead copies it without
        /// padding or trimming. A frame only lines up with that layout when the caller sets a
        /// 20-character ID before Encode.
        /// </summary>
        private string _object_ID = "";     //[20] 设备ID
        private char _type = 'S';           //[ 1] 请求响应类型:S:请求,R:应答
        private char _reply = 'R';          //[ 1] 请求方式:R:需要回复,N：不需要回复
        /// <summary>
        /// Filled in each constructor from MiniCellConfig.LGQMSMessageIDTypeToText. Like Object_ID,
        /// it goes into the header unpadded, while DecodeHead reads it as 6 bytes.
        /// </summary>
        private string _message_ID = "";    //[ 6] 报文ID
        /// <summary>
        /// Starts at 1. Constructors that draw from a static counter replace it, and DecodeHead
        /// overwrites it with the received value.
        /// </summary>
        private int _sequence_No = 1;       //[ 4] 报文流水号
        /// <summary>
        /// Empty until EncodeHead runs, and rebuilt on every EncodeHead call. Encode methods must
        /// call EncodeHead before reading head, or they send a blank or stale header.
        /// </summary>
        private string _head = "";           //报文头
        private string _sendMsg = "";        //完整的报文，报文头和报文体组成

        /// <summary>
        /// Each counter is shared by every instance of its message kind in the process. A request
        /// class and its reply class bump the same counter, so an ELNK built as number 5 followed
        /// by an ELNK_R gets 6. The counters start at 0, so the first packet of a kind gets 1.
        /// </summary>
        public static int _sequence_ELNKNo;
        public static int _sequence_EIIRNo;
        public static int _sequence_EISRNo;
        public static int _sequence_ESERNo;
        public static int _sequence_ECSRNo;
        public static int _sequence_EERRNo;
        public static int _sequence_EWPDNo;
        public static int _sequence_EUMRNo;
        public static int _sequence_ECTONo;
        public static int _sequence_EDNTNo;
        public static int _sequence_CCMRNo;
        public static int _sequence_EAPDNo;

        //===================================
        //===========================Function
        //===================================

        public abstract void Encode(List<byte> data);
        /// <summary>
        /// Implementations that read a body first call DecodeHead, then take everything after the
        /// header offset as the JSON text.
        /// </summary>
        public abstract void Decode(byte[] data);
        //===================================
        //=================================Get
        //===================================
        public char Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        public string Object_ID
        {
            get { return _object_ID; }
            set { _object_ID = value; }
        }
        public char Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public char Reply
        {
            get { return _reply; }
            set { _reply = value; }
        }
        public string Message_ID
        {
            get { return _message_ID; }
            set { _message_ID = value; }
        }
        public int Sequence_No
        {
            get { return _sequence_No; }
            set { _sequence_No = value; }
        }
        public string head
        {
            get { return _head; }
            set { _head = value; }
        }
        public string SendMsg
        {
            get { return _sendMsg; }
            set { _sendMsg = value; }
        }
        //===================================
        //================================Func
        //===================================
        public void EncodeHead(List<byte> data)
        {
            // "D4" left-pads with zeros to at least four digits: 7 becomes "0007" and 9999 stays
            // "9999". A value set through Sequence_No above 9999 would print five digits and
            // lengthen the header.
            string strSeqNo = _sequence_No.ToString("D4");
            // Fields are joined in the same order DecodeHead reads them. Only the sequence number
            // is padded. With a 20-character Object_ID and a 6-character Message_ID, the header is
            // 1+20+1+1+6+4 = 33 characters.
            _head = _direction.ToString() + _object_ID + _type.ToString() + _reply.ToString() + _message_ID + strSeqNo;
        }
        public int DecodeHead(byte[] data)
        {
            // Running byte offset into data. Each DecodeValue call's return value is added to it,
            // so after the last field it marks where the body begins.
            int nIndex = 0;
            byte byteData = 0;
            byte[] arryValue;
           
            // The direction is one byte cast straight to char, so a byte such as 0x45 becomes 'E'.
            nIndex += EncodeDecodeBase.DecodeValue(data, nIndex, ref byteData);
            _direction = (char)byteData;

            // A fresh array is sized to each field's width (20, then 6, then 4) before DecodeValue
            // fills it. Its length fixes how much of the header each field takes.
            arryValue = new byte[20];
            nIndex += EncodeDecodeBase.DecodeValue(data, nIndex, ref arryValue);
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core. Any padding bytes in the 20-byte slot stay in the string, because nothing
            // trims them.
            _object_ID = Encoding.Default.GetString(arryValue);

            byteData = 0;
            nIndex += EncodeDecodeBase.DecodeValue(data, nIndex, ref byteData);
            _type = (char)byteData;

            byteData = 0;
            nIndex += EncodeDecodeBase.DecodeValue(data, nIndex, ref byteData);
            _reply = (char)byteData;

            arryValue = new byte[6];
            nIndex += EncodeDecodeBase.DecodeValue(data, nIndex, ref arryValue);
            _message_ID = Encoding.Default.GetString(arryValue);

            arryValue = new byte[4];
            nIndex += EncodeDecodeBase.DecodeValue(data, nIndex, ref arryValue);
            // Parses four ASCII digits: "0042" gives 42. If the text is not a number, TryParse
            // stores 0 in _sequence_No rather than keeping the previous value.
            int.TryParse(Encoding.Default.GetString(arryValue), out this._sequence_No);

            // The offset of the first body byte. The reply decoders pass it by ref to DecodeBuff
            // and take the remaining data.Length - nIndex bytes as JSON.
            return nIndex;
        }
    }


    //==============================================
    //=============================ELNK离线离线请求
    //==============================================
    public class PacketELNK : PacketLGQMS    //[2]
    {
        /// <summary>
        /// ELNK is sent with direction 'H', a request type 'S' and reply required 'R'.
        /// </summary>
        public PacketELNK()
        {
            Direction = 'H';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.ELNK);

            // Pre-increment then wrap: a counter at 9999 goes to 10000, the check resets it to 1,
            // and the packet gets sequence 1. Zero is therefore never issued by this path.
            _sequence_ELNKNo++;
            if (_sequence_ELNKNo > 9999)
            {
                _sequence_ELNKNo = 1;
            }
            Sequence_No = _sequence_ELNKNo;
        }

        //===================================
        //===========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);
                // This message has no payload, so the body is the empty JSON object. With the
                // header this is 35 characters when the fixed fields are full width.
                string strBody = "{}";      //报文体为空
                string strSend = head + strBody;
                // Encoding.Unicode is UTF-16 little-endian and GetBytes writes no byte-order mark.
                // Every character, including the header digits, becomes two bytes.
                byte[] sendBytes = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, sendBytes, 0);
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller gets no signal. data
                // then holds whatever was appended before the failure.
                LogFile.LogErr("PacketELNK::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {
            try
            {
                DecodeHead(data);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketELNK::Decode Exception:" + e.ToString());
            }
        }
    }
    /// <summary>
    /// Answer to ELNK, sent as 'E', type 'R', with no reply wanted ('N').
    /// </summary>
    public class PacketELNK_R : PacketLGQMS    //[3]
    {
        public PacketELNK_R()
        {
            Direction = 'E';
            Type = 'R';
            Reply = 'N';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.ELNK_R);

            // Uses the same counter as PacketELNK, so requests and replies of this kind share one
            // running sequence.
            _sequence_ELNKNo++;
            if (_sequence_ELNKNo > 9999)
            {
                _sequence_ELNKNo = 1;
            }
            Sequence_No = _sequence_ELNKNo;
        }

        //===================================
        //===========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            // There is no try/catch here, unlike PacketELNK.Encode, so any exception from
            // MiniCellConfig-free encoding steps or EncodeValue reaches the caller.
            EncodeHead(data);
            string strBody = "{}";      //报文体为空
            string strSend = head + strBody;
            byte[] sendBytes = Encoding.Unicode.GetBytes(strSend);
            EncodeDecodeBase.EncodeValue(data, sendBytes, 0);
        }
        public override void Decode(byte[] data)
        {
            try
            {
                DecodeHead(data);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketELNK_R::Decode Exception:" + e.ToString());
            }
        }
    }


    //==============================================
    //================================EIIR投入启动请求
    //==============================================
    public class PacketEIIR : PacketLGQMS    //[4]
    {
        //LGQMS
        private byte[] _body_EIIR = new byte[0];
        /// <summary>
        /// Starts as a new LGReq_EIIR whose EIIR field is null. The caller must assign the inner
        /// Data_EIIR before Encode, or the body serializes as {"EIIR":null}.
        /// </summary>
        private LGReq_EIIR _LGUpload_EIIR = new LGReq_EIIR();
        public LGReq_EIIR LGUpload_EIIR
        {
            get { return _LGUpload_EIIR; }
            set { _LGUpload_EIIR = value; }
        }

        public PacketEIIR()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.EIIR);

            _sequence_EIIRNo++;
            if (_sequence_EIIRNo > 9999)
            {
                _sequence_EIIRNo = 1;
            }
            Sequence_No = _sequence_EIIRNo;
        }

        //===================================
        //===========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // Newtonsoft writes the public fields under their own names, for example
                // {"EIIR":{"EQPID":"...","CELLID":"...",...}}. Null strings are written as null
                // because the default settings include nulls.
                string strBody = JsonConvert.SerializeObject(this._LGUpload_EIIR);
                string strSend = head + strBody;
                // Holds the full frame bytes, header included, not just the JSON body. It is kept
                // on the instance after Encode.
                this._body_EIIR = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_EIIR, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEIIR::Encode Exception:" + e.ToString());
            }
        }
        /// <summary>
        /// Decode leaves the packet unchanged; this type is only filled through LGUpload_EIIR and
        /// Encode.
        /// </summary>
        public override void Decode(byte[] data)
        {

        }
    }
    //====================================EIIR投入启动请求报文
    public class LGReq_EIIR    //Json
    {
        /// <summary>
        /// The single field name becomes the JSON root key "EIIR", which wraps the data object.
        /// </summary>
        public Data_EIIR EIIR;
    }
    public class Data_EIIR        //Json
    {
        public string EQPID;
        public string CELLID;
        public string MODULE;
        public string CHANNEL;
        public string INSPSEQ;
    }

    /// <summary>
    /// Answer to EIIR. Its header and body come only from Decode.
    /// </summary>
    public class PacketEIIR_R : PacketLGQMS  //[5]
    {
        //LGQMS
        private byte[] _body_EIIR_R = new byte[0];
        private LGResp_EIIR_R _LGRes_EIIR_R = new LGResp_EIIR_R();
        public LGResp_EIIR_R LGRes_EIIR_R
        {
            get { return _LGRes_EIIR_R; }
            set { _LGRes_EIIR_R = value; }
        }

        /// <summary>
        /// No header values are set and no counter is bumped. Until Decode runs, the header keeps
        /// the base defaults 'E', 'S', 'R', empty IDs and sequence 1.
        /// </summary>
        public PacketEIIR_R()
        {
            
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            
        }
        public override void Decode(byte[] data)
        {
            try
            {
                // DecodeHead fills the header properties and returns where the JSON body starts.
                int nIndex = DecodeHead(data);
                // Everything after the header, up to the end of the buffer, is treated as the
                // body. A buffer holding only a header gives a zero-length body.
                _body_EIIR_R = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                // The body is read with Encoding.Default, not the UTF-16 that the encoders here
                // use for sending.
                string strBody = Encoding.Default.GetString(_body_EIIR_R);
                // If parsing throws, the assignment is skipped and _LGRes_EIIR_R keeps its earlier
                // value, the empty instance from the field initializer, whose EIIR_R is null.
                this._LGRes_EIIR_R = JsonConvert.DeserializeObject<LGResp_EIIR_R>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEIIR_R::Decode Exception:" + e.ToString());
            }
        }
    }
    //======================================EIIR投入启动应答报文
    public class LGResp_EIIR_R    //[5] 报文格式
    {
        /// <summary>
        /// Newtonsoft matches the incoming "EIIR_R" key to this field without regard to case. JSON
        /// keys with no matching field are ignored, and fields with no key stay null.
        /// </summary>
        public Data_EIIR_R EIIR_R;
    }
    public class Data_EIIR_R
    {
        public string EQPID;
        public string ACK;
        public string HOSTMSG;
        public string CELLID;
        public string MODULE;
        public string CHANNEL;
        public string MCLASSCODE;
        public string LOTID;
        public string INSPNO;
        public string INSPDESC;
    }


    //==============================================
    //===============================EISR检查状态报告
    //==============================================
    public class PacketEISR : PacketLGQMS    //[6]
    {
        //LGQMS
        private byte[] _body_EISR = new byte[0];
        /// <summary>
        /// The caller assigns the Data_EISR before Encode. Otherwise the body is {"EISR":null}.
        /// </summary>
        private LGReq_EISR _LGUpload_EISR = new LGReq_EISR();
        public LGReq_EISR LGUpload_EISR
        {
            get { return _LGUpload_EISR; }
            set { _LGUpload_EISR = value; }
        }

        public PacketEISR()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.EISR);

            // Same increment-and-wrap as every other request counter: 9999 goes to 10000 and is
            // reset to 1.
            _sequence_EISRNo++;
            if (_sequence_EISRNo > 9999)
            {
                _sequence_EISRNo = 1;
            }
            Sequence_No = _sequence_EISRNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // Serializes the whole LGReq_EISR, so the JSON root key is "EISR".
                string strBody = JsonConvert.SerializeObject(this._LGUpload_EISR);
                string strSend = head + strBody;
                this._body_EISR = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_EISR, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEISR::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
    }
    //=========================================EISR检查状态报告报文
    public class LGReq_EISR    //Json
    {
        public Data_EISR EISR;
    }
    public class Data_EISR
    {
        public string EQPID;
        public string CELLID;
        public string MODULE;
        public string CHANNEL;
        public string INSPSTATE;
        public string MCLASSCODE;
        public string INSPNO;
        public string INSPSEQ;
        public string LOTID;
        public string TESTNAME;
    }

    public class PacketEISR_R : PacketLGQMS  //[7]
    {
        //LGQMS
        private byte[] _body_EISR_R = new byte[0];
        /// <summary>
        /// Replaced by the deserialized object on a successful Decode. After a failed parse it
        /// stays the empty initial instance.
        /// </summary>
        private LGResp_EISR_R _LGRes_EISR_R = new LGResp_EISR_R();
        public LGResp_EISR_R LGRes_EISR_R
        {
            get { return _LGRes_EISR_R; }
            set { _LGRes_EISR_R = value; }
        }

        public PacketEISR_R()
        {

        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {

        }
        public override void Decode(byte[] data)
        {
            try
            {
                int nIndex = DecodeHead(data);

                // Takes the remaining bytes after the header as the body, exactly as the other
                // reply decoders do.
                _body_EISR_R = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                string strBody = Encoding.Default.GetString(_body_EISR_R);
                // Any exception from header reading, buffer slicing or JSON parsing falls to the
                // catch below. Partial header values already written by DecodeHead remain.
                this._LGRes_EISR_R = JsonConvert.DeserializeObject<LGResp_EISR_R>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEISR_R::Decode Exception:" + e.ToString());
            }
        }
    }
    //=======================================EISR检查状态报告应答报文
    public class LGResp_EISR_R    //[5] 报文格式
    {
        public Data_EISR_R EISR_R;
    }
    public class Data_EISR_R
    {
        public string EQPID;
        public string ACK;
        public string HOSTMSG;
        public string CELLID;
        public string MODULE;
        public string CHANNEL;
        public string INSPSTATE;
        public string MCLASSCODE;
        public string INSPDESC;
    }


    //==============================================
    //===============================ESER设备状态报告
    //==============================================
    public class PacketESER : PacketLGQMS    //[8]
    {
        //LGQMS
        private byte[] _body_ESER = new byte[0];
        /// <summary>
        /// The request payload for the equipment status report. Only EQPID, EQPSTATE and
        /// EQPSUBSTATE are sent.
        /// </summary>
        private LGReq_ESER _LGUpload_ESER = new LGReq_ESER();
        public LGReq_ESER LGUpload_ESER
        {
            get { return _LGUpload_ESER; }
            set { _LGUpload_ESER = value; }
        }

        public PacketESER()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.ESER);

            // Advances the ESER-only counter. ESER numbering is independent of every other message
            // kind.
            _sequence_ESERNo++;
            if (_sequence_ESERNo > 9999)
            {
                _sequence_ESERNo = 1;
            }
            Sequence_No = _sequence_ESERNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // With the default settings, all three strings appear in the body even when null.
                string strBody = JsonConvert.SerializeObject(this._LGUpload_ESER);
                string strSend = head + strBody;
                this._body_ESER = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_ESER, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketESER::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
    }
    //=========================================ESER设备状态报告报文
    public class LGReq_ESER    //Json
    {
        public Data_ESER ESER;
    }
    public class Data_ESER
    {
        public string EQPID;
        public string EQPSTATE;
        public string EQPSUBSTATE;
    }
    
    public class PacketESER_R : PacketLGQMS  //[9]
    {
        //LGQMS
        private byte[] _body_ESER_R = new byte[0];
        /// <summary>
        /// The deserialized answer. Its ESER_R member is null if the incoming JSON lacks an
        /// "ESER_R" key.
        /// </summary>
        private LGResp_ESER_R _LGRes_ESER_R = new LGResp_ESER_R();
        public LGResp_ESER_R LGRes_ESER_R
        {
            get { return _LGRes_ESER_R; }
            set { _LGRes_ESER_R = value; }
        }

        public PacketESER_R()
        {

        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {

        }
        public override void Decode(byte[] data)
        {
            try
            {
                int nIndex = DecodeHead(data);

                _body_ESER_R = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                string strBody = Encoding.Default.GetString(_body_ESER_R);
                // If the body is not valid JSON for LGResp_ESER_R, the exception is logged and the
                // previous response object is kept.
                this._LGRes_ESER_R = JsonConvert.DeserializeObject<LGResp_ESER_R>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketESER_R::Decode Exception:" + e.ToString());
            }
        }
    }
    //======================================ESER设备状态报告应答报文
    public class LGResp_ESER_R    //[5] 报文格式
    {
        public Data_ESER_R ESER_R;
    }
    public class Data_ESER_R
    {
        public string EQPID;
        public string ACK;
        public string HOSTMSG;
    }


    //==============================================
    //==============================ECSR通道状态报告
    //==============================================
    public class PacketECSR : PacketLGQMS    //[10]
    {
        //LGQMS
        private byte[] _body_ECSR = new byte[0];
        /// <summary>
        /// The channel status payload. The caller sets it before Encode.
        /// </summary>
        private LGReq_ECSR _LGUpload_ECSR = new LGReq_ECSR();
        public LGReq_ECSR LGUpload_ECSR
        {
            get { return _LGUpload_ECSR; }
            set { _LGUpload_ECSR = value; }
        }

        public PacketECSR()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.ECSR);

            // The ECSR counter is bumped once per constructed instance, whether or not the packet
            // is ever encoded or sent.
            _sequence_ECSRNo++;
            if (_sequence_ECSRNo > 9999)
            {
                _sequence_ECSRNo = 1;
            }
            Sequence_No = _sequence_ECSRNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                
                EncodeHead(data);

                // Produces {"ECSR":{...}} with the twelve channel fields in declaration order.
                string strBody = JsonConvert.SerializeObject(this._LGUpload_ECSR);
                string strSend = head + strBody; 
            
                // Like the other encoders, the field holds the whole UTF-16 frame, header plus
                // body.
                this._body_ECSR = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_ECSR, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketECSR::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
    }
    //=========================================ECSR通道状态报告报文
    public class LGReq_ECSR    //Json
    {
        public Data_ECSR ECSR;
    }
    public class Data_ECSR
    {
        public string EQPID;
        public string MODULE;
        public string CHANNEL;
        public string CHSTATE;
        public string CHSUBSTATE;
        public string CHJOBTYPE;
        public string STARTTIME;
        public string ENDTIME;
        public string CELLID;
        public string INSPNO;
        public string MCLASSCODE;
        public string INSPSTEP;
    }

    public class PacketECSR_R : PacketLGQMS  //[11]
    {
        //LGQMS
        private byte[] _body_ECSR_R = new byte[0];
        private LGResp_ECSR_R _LGRes_ECSR_R = new LGResp_ECSR_R();
        public LGResp_ECSR_R LGRes_ECSR_R
        {
            get { return _LGRes_ECSR_R; }
            set { _LGRes_ECSR_R = value; }
        }

        public PacketECSR_R()
        {

        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {

        }
        public override void Decode(byte[] data)
        {
            try
            {
                int nIndex = DecodeHead(data);

                // The body length is whatever remains after the header. It is not read from a
                // length field.
                _body_ECSR_R = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                string strBody = Encoding.Default.GetString(_body_ECSR_R);
                // The JSON keys must match Data_ECSR_R field names, ignoring case, for values to
                // land. Unmatched fields stay null.
                this._LGRes_ECSR_R = JsonConvert.DeserializeObject<LGResp_ECSR_R>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketECSR_R::Decode Exception:" + e.ToString());
            }
        }
    }
    //======================================ECSR通道状态报告应答报文
    public class LGResp_ECSR_R    //[5] 报文格式
    {
        public Data_ECSR_R ECSR_R;
    }
    public class Data_ECSR_R
    {
        public string EQPID;
        public string ACK;
        public string HOSTMSG;
        public string MODULE;
        public string CHANNEL;
        public string CHSTATE;
    }


    //==============================================
    //============================EWPD批信息数据报传送
    //==============================================
    public class PacketEWPD : PacketLGQMS    //[12]
    {
        //LGQMS
        private byte[] _body_EWPD = new byte[0];
        /// <summary>
        /// Batch data payload, which has the same field set as the ECSR channel report.
        /// </summary>
        private LGReq_EWPD _LGUpload_EWPD = new LGReq_EWPD();
        public LGReq_EWPD LGUpload_EWPD
        {
            get { return _LGUpload_EWPD; }
            set { _LGUpload_EWPD = value; }
        }

        public PacketEWPD()
        {
            // EWPD is sent with direction 'H' and Reply 'N', so no answer is expected.
            Direction = 'H';
            Type = 'S';
            Reply = 'N';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.EWPD);

            // A separate counter, so EWPD numbers do not follow ECSR numbers even though the
            // payload fields match.
            _sequence_EWPDNo++;
            if (_sequence_EWPDNo > 9999)
            {
                _sequence_EWPDNo = 1;
            }
            Sequence_No = _sequence_EWPDNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // Serialized with root key "EWPD" around a Data_EWPD object.
                string strBody = JsonConvert.SerializeObject(this._LGUpload_EWPD);
                string strSend = head + strBody;

                this._body_EWPD = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_EWPD, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEWPD::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
    }
    //================================================EWPD批信息数据报文
    public class LGReq_EWPD    //[3] 报文格式
    {
        public Data_EWPD EWPD;
    }
    /// <summary>
    /// Field for field identical to Data_ECSR, but a separate type, so JSON produced from it
    /// carries the "EWPD" root key instead.
    /// </summary>
    public class Data_EWPD
    {
        public string EQPID;
        public string MODULE;
        public string CHANNEL;
        public string CHSTATE;
        public string CHSUBSTATE;
        public string CHJOBTYPE;
        public string STARTTIME;
        public string ENDTIME;
        public string CELLID;
        public string INSPNO;
        public string MCLASSCODE;
        public string INSPSTEP;
    }



    //===============================================
    //===========================EERR设备错误信息报告
    //===============================================
    public class PacketEERR : PacketLGQMS    //[0]
    {
        //LGQMS
        private byte[] _body_EERR = new byte[0];
        /// <summary>
        /// Filled only by Decode. The type is nested, so outside this class it is written
        /// PacketEERR.LGReq_EERR.
        /// </summary>
        private LGReq_EERR _LGUpload_EERR = new LGReq_EERR();
        public LGReq_EERR LGUpload_EERR
        {
            get { return _LGUpload_EERR; }
            set { _LGUpload_EERR = value; }
        }

        /// <summary>
        /// Leaves the header at the base defaults until Decode overwrites it, and does not touch
        /// _sequence_EERRNo.
        /// </summary>
        public PacketEERR()
        {

        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {

        }
        public override void Decode(byte[] data)
        {
            try
            {
                // Reads the host-sent header, including its sequence number, into this instance.
                int nIndex = DecodeHead(data);

                _body_EERR = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                string strBody = Encoding.Default.GetString(_body_EERR);
                // The error report is parsed into the request type, which carries only EQPID and
                // CEID.
                this._LGUpload_EERR = JsonConvert.DeserializeObject<LGReq_EERR>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEERR::Decode Exception:" + e.ToString());
            }
        }
        //==================================EERR设备错误信息报告报文
        public class LGReq_EERR    //[3] 报文格式
        {
            /// <summary>
            /// Nested inside PacketEERR, so a PacketEERR_R response type of similar name cannot
            /// clash with it.
            /// </summary>
            public Data_EERR EERR;
        }
        public class Data_EERR
        {
            public string EQPID;
            public string CEID;
        }
    }

    public class PacketEERR_R : PacketLGQMS  //[1]
    {
        //LGQMS
        private byte[] _body_EERR_R = new byte[0];
        /// <summary>
        /// Answer body for an error report. It is nested inside PacketEERR_R.
        /// </summary>
        private LGResp_EERR_R _LGRes_EERR_R = new LGResp_EERR_R();
        public LGResp_EERR_R LGRes_EERR_R
        {
            get { return _LGRes_EERR_R; }
            set { _LGRes_EERR_R = value; }
        }

        /// <summary>
        /// The reply draws from _sequence_EERRNo. Only this reply class bumps that counter, because
        /// PacketEERR's constructor does not.
        /// </summary>
        public PacketEERR_R()
        {
            Direction = 'E';
            Type = 'R';
            Reply = 'N';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.EERR_R);

            _sequence_EERRNo++;
            if (_sequence_EERRNo > 9999)
            {
                _sequence_EERRNo = 1;
            }
            Sequence_No = _sequence_EERRNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // With the default instance, whose EERR_R is null, the body serializes as
                // {"EERR_R":null}. The caller sets EQPID and ACK first.
                string strBody = JsonConvert.SerializeObject(this._LGRes_EERR_R);
                string strSend = head + strBody;
                this._body_EERR_R = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_EERR_R, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEERR_R::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
        //===================================EERR设备错误信息报告应答报文
        public class LGResp_EERR_R    //[5] 报文格式
        {
            public Data_EERR_R EERR_R;
        }
        public class Data_EERR_R
        {
            public string EQPID;
            public string ACK;
        }
    }


    //==============================================
    //================================EUMR状态转移报告
    //==============================================
    public class PacketEUMR : PacketLGQMS    //[19]
    {
        //LGQMS
        private byte[] _body_EUMR = new byte[0];
        /// <summary>
        /// One class serves both sending and receiving for this message kind. Encode serializes
        /// this object and Decode replaces it.
        /// </summary>
        private LGEUMR _LGEUMR = new LGEUMR();
        public LGEUMR LGEUMRInfo
        {
            get { return _LGEUMR; }
            set { _LGEUMR = value; }
        }

        public PacketEUMR()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.EUMR);

            // The counter is bumped on every construction, including instances made only to Decode
            // a received frame.
            _sequence_EUMRNo++;
            if (_sequence_EUMRNo > 9999)
            {
                _sequence_EUMRNo = 1;
            }
            Sequence_No = _sequence_EUMRNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // Root key is "EUMR", followed by the EQPID and ACK fields.
                string strBody = JsonConvert.SerializeObject(this._LGEUMR);
                string strSend = head + strBody;

                this._body_EUMR = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_EUMR, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEUMR::Encode Exception:" + e.ToString());
            }
        }
        /// <summary>
        /// Decode overwrites the header fields set by the constructor, including Sequence_No, with
        /// the values read from the buffer.
        /// </summary>
        public override void Decode(byte[] data)
        {
            try
            {
                int nIndex = DecodeHead(data);

                _body_EUMR = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                string strBody = Encoding.Default.GetString(_body_EUMR);
                // On a parse error the assignment is skipped and _LGEUMR keeps the previous
                // object, which may be the one set for sending.
                _LGEUMR = JsonConvert.DeserializeObject<LGEUMR>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketTMSV::Decode Exception:" + e.ToString());
            }
        }
        //===============================EUMR状态转移报告报文
        public class LGEUMR    //[9] 报文格式
        {
            public Data_EUMR EUMR;
        }
        public class Data_EUMR
        {
            public string EQPID;
            public string ACK;
        }
    }


    //==============================================
    //===============ECTO控制连接切换请求
    //==============================================
    public class PacketECTO : PacketLGQMS    //[17]
    {
        //LGQMS
        private byte[] _body_ECTO = new byte[0];
        /// <summary>
        /// Payload for the control link switch request. It carries the equipment ID, NONRVMSGID and
        /// SDSQNO.
        /// </summary>
        private LGReq_ECTO _LGUpload_ECTO = new LGReq_ECTO();
        public LGReq_ECTO LGUpload_ECTO
        {
            get { return _LGUpload_ECTO; }
            set { _LGUpload_ECTO = value; }
        }

        public PacketECTO()
        {
            // Direction 'H' with Reply 'N', so like EWPD this request expects no answer frame.
            Direction = 'H';
            Type = 'S';
            Reply = 'N';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.ECTO);

            // Counter wraps from 9999 back to 1, shared by no other class.
            _sequence_ECTONo++;
            if (_sequence_ECTONo > 9999)
            {
                _sequence_ECTONo = 1;
            }
            Sequence_No = _sequence_ECTONo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // Root key "ECTO". Unset string fields go out as null.
                string strBody = JsonConvert.SerializeObject(this._LGUpload_ECTO);
                string strSend = head + strBody;

                this._body_ECTO = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_ECTO, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketECTO::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
    }
    //========================================ECTO报文
    public class LGReq_ECTO    //[3] 报文格式
    {
        public Data_ECTO ECTO;
    }
    public class Data_ECTO
    {
        public string EQPID;
        public string NONRVMSGID;
        public string SDSQNO;
    }



    //==============================================
    //======================EDNT日期和时间数据要求
    //==============================================
    public class PacketEDNT : PacketLGQMS
    {
        //LGQMS
        private byte[] _body_EDNT = new byte[0];
        /// <summary>
        /// The parsed date/time request. It stays the empty initial instance until Decode succeeds.
        /// </summary>
        private LGReq_EDNT _LGUpload_EDNT = new LGReq_EDNT();
        public LGReq_EDNT LGUpload_EDNT
        {
            get { return _LGUpload_EDNT; }
            set { _LGUpload_EDNT = value; }
        }

        /// <summary>
        /// Built only to receive. The header is left at defaults and no counter advances until
        /// Decode fills it.
        /// </summary>
        public PacketEDNT()
        {
            
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {

        }
        public override void Decode(byte[] data)
        {
            try
            {
                int nIndex = DecodeHead(data);

                // The body is everything after the header, with no length prefix consulted.
                _body_EDNT = EncodeDecodeBase.DecodeBuff(data, ref nIndex, data.Length - nIndex);

                string strBody = Encoding.Default.GetString(_body_EDNT);
                // Keys "EDNT", then "EQPID" and "TIME", map onto these fields by name, ignoring
                // case.
                _LGUpload_EDNT = JsonConvert.DeserializeObject<LGReq_EDNT>(strBody);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketEDNT::Decode Exception:" + e.ToString());
            }
        }
    }

    //=======================EDNT日期和时间数据要求报文
    public class LGReq_EDNT    //[3] 报文格式
    {
        public Data_EDNT EDNT;
    }
    public class Data_EDNT
    {
        public string EQPID;
        public string TIME;
    }

    public class PacketEDNT_R : PacketLGQMS  //[16]
    {
        /// <summary>
        /// The EDNT reply uses 'E', type 'R' and Reply 'N', and is the only class that bumps
        /// _sequence_EDNTNo.
        /// </summary>
        public PacketEDNT_R()
        {
            Direction = 'E';
            Type = 'R';
            Reply = 'N';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.EDNT_R);

            _sequence_EDNTNo++;
            if (_sequence_EDNTNo > 9999)
            {
                _sequence_EDNTNo = 1;
            }
            // The sequence comes from this process's own counter, not from the request's
            // Sequence_No, so the reply number need not match the request.
            Sequence_No = _sequence_EDNTNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            // The reply carries the 33-character header and an empty JSON body "{}".
            EncodeHead(data);
            string strBody = "{}";      //报文体为空
            string strSend = head + strBody;
            // UTF-16, so the reply is exactly 70 bytes when Object_ID is 20 characters.
            byte[] sendBytes = Encoding.Unicode.GetBytes(strSend);
            // Like PacketELNK_R.Encode, this runs without a try/catch, so exceptions reach the
            // caller.
            EncodeDecodeBase.EncodeValue(data, sendBytes, 0);
        }
        public override void Decode(byte[] data)
        {

        }
    }



    //==============================================
    //===============CCMR夹住坐标状态转移请求
    //==============================================
    public class PacketCCMR : PacketLGQMS    //[21]
    {
        //LGQMS
        private byte[] _body_CCMR = new byte[0];
        /// <summary>
        /// Gripper position payload. The caller assigns CCMR before Encode.
        /// </summary>
        private LGReq_CCMR _LGUpload_CCMR = new LGReq_CCMR();
        public LGReq_CCMR LGUpload_CCMR
        {
            get { return _LGUpload_CCMR; }
            set { _LGUpload_CCMR = value; }
        }

        public PacketCCMR()
        {
            Direction = 'E';
            Type = 'S';
            Reply = 'R';
            Message_ID = MiniCellConfig.LGQMSMessageIDTypeToText(MiniCellConfig.LGQMSMessageIDType.CCMR);

            // The CCMR counter is shared by all PacketCCMR instances and wraps 9999 to 1.
            _sequence_CCMRNo++;
            if (_sequence_CCMRNo > 9999)
            {
                _sequence_CCMRNo = 1;
            }
            Sequence_No = _sequence_CCMRNo;
        }

        //===================================
        //==========================Function
        //===================================
        public override void Encode(List<byte> data)
        {
            try
            {
                EncodeHead(data);

                // Serialized with root key "CCMR", and all eleven string fields are emitted even
                // when null.
                string strBody = JsonConvert.SerializeObject(this._LGUpload_CCMR);
                string strSend = head + strBody;

                // Stores the complete UTF-16 frame, header plus JSON, on the instance.
                this._body_CCMR = Encoding.Unicode.GetBytes(strSend);
                EncodeDecodeBase.EncodeValue(data, _body_CCMR, 0);
            }
            catch (Exception e)
            {
                LogFile.LogErr("PacketCCMR::Encode Exception:" + e.ToString());
            }
        }
        public override void Decode(byte[] data)
        {

        }
    }
    //========================================CCMR夹爪位置报文
    public class LGReq_CCMR    //[3] 报文格式
    {
        public Data_CCMR CCMR;
    }

    /// <summary>
    /// Extends the inspection fields with three target fields, INSPSEQMOVE, MODULEMOVE and
    /// CHANNELMOVE, which are sent alongside the current MODULE and CHANNEL.
    /// </summary>
    public class Data_CCMR
    {
        public string EQPID;
        public string CELLID;
        public string MODULE;
        public string CHANNEL;
        public string MCLASSCODE;
        public string LOTID;
        public string INSPNO;
        public string INSPDESC;
        public string INSPSEQMOVE;
        public string MODULEMOVE;
        public string CHANNELMOVE;
    }
}
