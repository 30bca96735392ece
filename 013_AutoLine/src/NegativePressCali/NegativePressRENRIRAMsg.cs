/*
 * Holds the fixed six-byte command frames sent to the tool boards, and the routines that turn a
 * value reply into scaled readings. The TCP variant's DataPacketJudge uses MSG_CONN's first two
 * bytes as each frame's opening and closing pair, and PressCaliRecv compares byte 3 with each
 * frame's byte 3 to tell replies apart. The three decoders share one shape: they derive a value
 * count from the length byte, read consecutive 16-bit integers from a fixed offset, scale them and
 * store absolute values.
 */
using System;
using Common;

namespace AutoLine.NegativePressCali
{
    public class NegativePressRENRIRAMsg
    {
        /// <summary>
        /// Byte 3 is the only byte that differs between these frames, which is why PressCaliRecv
        /// can identify replies by it.
        /// </summary>
        public static byte[] MSG_CONN = { 0xAA, 0x55, 0x02, 0x01, 0x55, 0xAA };

        public static byte[] MSG_Start = { 0xAA, 0x55, 0x02, 0x02, 0x55, 0xAA };

        public static byte[] MSG_GetValue = { 0xAA, 0x55, 0x02, 0x03, 0x55, 0xAA };

        public static byte[] MSG_SwitchSol = { 0xAA, 0x55, 0x02, 0x04, 0x55, 0xAA };

        /// <summary>
        /// 流量回读指令
        /// </summary>
        public static byte[] MSG_FlowGetValue = { 0xAA, 0x55, 0x02, 0x05, 0x55, 0xAA };

        /// <summary>
        /// The count is (length byte - 2) / 2, capped at maxSize. Value i is the Int16 at offset 4
        /// + 2i, divided by 10 and made positive. Example: length 10 gives 4 values from offsets 4,
        /// 6, 8 and 10, and a raw -253 is stored as 25.3. Exceptions are logged, leaving the
        /// remaining slots unfilled.
        /// </summary>
        public static void GetNegaPressValue(int nDataLen, int maxSize, byte[] msg, ref double[] fValue)
        {
            try
            {
                nDataLen = (nDataLen - 2) / 2;
                for (int i = 0; i < nDataLen; i++)
                {
                    if (i >= maxSize)
                        break;
                    float fGetValue = (float)Convert.ToSingle(BitConverter.ToInt16(msg, 4 + i * 2));
                    double fVal1 = double.Parse(fGetValue.ToString()) / 10.0f;
                    fValue[i] = Math.Abs(fVal1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same as GetNegaPressValue but reads from offset 8 + 2i, so the first value sits at bytes
        /// 8-9.
        /// </summary>
        public static void GetNegaPressValue_QH(int nDataLen, int maxSize, byte[] msg, ref double[] fValue)
        {
            try
            {
                nDataLen = (nDataLen - 2) / 2;
                for (int i = 0; i < nDataLen; i++)
                {
                    if (i >= maxSize)
                        break;
                    float fGetValue = (float)Convert.ToSingle(BitConverter.ToInt16(msg, 8 + i * 2));
                    double fVal1 = double.Parse(fGetValue.ToString()) / 10.0f;
                    fValue[i] = Math.Abs(fVal1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same layout as GetNegaPressValue_QH but divides by 100; for example, a raw 1234 gives
        /// 12.34.
        /// </summary>
        public static void GetFlowRateValue_QH(int nDataLen, int maxSize, byte[] msg, ref double[] fValue)
        {
            try
            {
                nDataLen = (nDataLen - 2) / 2;
                for (int i = 0; i < nDataLen; i++)
                {
                    if (i >= maxSize)
                        break;
                    float fGetValue = (float)Convert.ToSingle(BitConverter.ToInt16(msg, 8 + i * 2));
                    double fVal1 = double.Parse(fGetValue.ToString()) / 100.0f;
                    fValue[i] = Math.Abs(fVal1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
    }
}
