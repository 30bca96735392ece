/*
 * Parses a byte buffer into the test header fields and a list of raw step blobs. DecodeStep checks
 * the four-byte marker and reads six length-prefixed UTF-8 strings through DecodeStr. It then
 * reads the start step number, the step count and each length-prefixed step. Both methods advance
 * one shared index passed by ref, so the fields must be read in exactly this order. A string or
 * step whose length runs past the buffer ends decoding with false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace BTS9
{
    /// <summary>
    /// 9系列工步文件(.njob)的内容, 也是数据库里测试的 step_excutedata。
    /// 原格式不在代码里, 这里用一种简单的格式(小端):
    ///   "NJOB"(4字节)
    ///   测试名、创建者、工步名、电池型号、批号(SN)、电池质量: 各为 u16 长度 + UTF-8 字节
    ///   起始工步号 i32, 工步数 u16, 每个工步 u32 长度 + 工步数据
    /// </summary>
    public class NjobFile
    {
        /// <summary>
        /// The buffer must start with these four ASCII bytes.
        /// </summary>
        private static readonly byte[] MAGIC = Encoding.ASCII.GetBytes("NJOB");

        public string TestName = string.Empty;
        public string Creator = string.Empty;
        public string StepName = string.Empty;
        public string BatteryStyle = string.Empty;
        public string SN = string.Empty;
        public string BatteryMass = string.Empty;
        public int StartStepID;
        /// <summary>各工步的数据</summary>
        public List<byte[]> ListStep = new List<byte[]>();

        /// <summary>
        /// 解出工步; 数据为空、不是本格式或长度不够时返回false
        /// </summary>
        public bool DecodeStep(byte[] buf)
        {
            if (buf == null || buf.Length < MAGIC.Length)
            {
                return false;
            }
            for (int i = 0; i < MAGIC.Length; i++)
            {
                if (buf[i] != MAGIC[i])
                {
                    return false;
                }
            }
            try
            {
                // idx is the read position shared by every decode call.
                int idx = MAGIC.Length;
                TestName = DecodeStr(buf, ref idx);
                Creator = DecodeStr(buf, ref idx);
                StepName = DecodeStr(buf, ref idx);
                BatteryStyle = DecodeStr(buf, ref idx);
                SN = DecodeStr(buf, ref idx);
                BatteryMass = DecodeStr(buf, ref idx);
                StartStepID = EncodeDecodeBase.DecodeInt32(buf, ref idx, false);
                int nCount = EncodeDecodeBase.DecodeUInt16(buf, ref idx, false);
                List<byte[]> list = new List<byte[]>();
                for (int i = 0; i < nCount; i++)
                {
                    // A length of 2^31 or more becomes negative in an unchecked cast and is
                    // rejected, as is any length that reaches past the buffer.
                    int nLen = (int)EncodeDecodeBase.DecodeUInt32(buf, ref idx, false);
                    if (nLen < 0 || idx + nLen > buf.Length)
                    {
                        return false;
                    }
                    list.Add(EncodeDecodeBase.DecodeBuf(buf, ref idx, nLen));
                }
                // ListStep is replaced only after every step decodes, but the header fields above
                // are already overwritten when a later step fails.
                ListStep = list;
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, including the one DecodeStr throws, are logged here and reported as
                // false.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        private static string DecodeStr(byte[] buf, ref int idx)
        {
            int nLen = EncodeDecodeBase.DecodeUInt16(buf, ref idx, false);
            if (idx + nLen > buf.Length)
            {
                // Throws rather than returning false so that a short string ends decoding at once.
                throw new ArgumentException("njob: string past the end");
            }
            string str = Encoding.UTF8.GetString(buf, idx, nLen);
            idx += nLen;
            return str;
        }
    }
}
