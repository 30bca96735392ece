/*
 * Holds one segment's calibration state as plain mutable fields. These are the working K and B for
 * sampling (AD) and output (DA) in scaled-integer and float form, the values read back from the
 * board, a snapshot taken before computing, and the point details kept for upload. The copy
 * methods move values between the working, snapshot and saved sets.
 */
using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// 一段的 KB 值: 采样(AD)和输出(DA)各一组; 整数 K 以 1/KScale 为单位,
    /// 写给下位机的校准值 = K * 原始值 / KScale + B; *_Save 是从下位机读回的值
    /// </summary>
    public class KBValue
    {
        /// <summary>整数 K 的比例: K = 1.0 写为 KScale</summary>
        public const int KScale = 1000000;

        /// <summary>
        /// Example: lAD_K = 1000500 with lAD_B = -3 turns a raw 2000 into 1000500 * 2000 / 1000000
        /// - 3 = 1998.
        /// </summary>
        public int lAD_K = KScale;
        public int lAD_B;
        public int lDA_K = KScale;
        public int lDA_B;
        public float fAD_K = 1;
        public float fAD_B;
        public float fDA_K = 1;
        public float fDA_B;
        public int lADHighPoint;
        public int lADLowPoint;
        public int lDAHighPoint;
        public int lDALowPoint;

        public int lAD_K_Save;
        public int lAD_B_Save;
        public int lDA_K_Save;
        public int lDA_B_Save;

        // 计算与写入的状态
        /// <summary>已计算出 KB</summary>
        public bool bIsCalibrate;
        /// <summary>
        /// Starts as Uninitialized. SetKBWritten moves it to Written, and no method in this class
        /// sets any other state.
        /// </summary>
        public KBValueStatus nState = KBValueStatus.Uninitialized;

        /// <summary>计算前的值(不导入时写回它)</summary>
        public int lAD_K_Before = KScale;
        public int lAD_B_Before;
        public int lDA_K_Before = KScale;
        public int lDA_B_Before;
        public float fAD_K_Before = 1;
        public float fAD_B_Before;
        public float fDA_K_Before = 1;
        public float fDA_B_Before;

        // 上传用的点信息
        public string ZwjIP = string.Empty;
        public ushort Devid;
        public int Chlid;
        public byte byCaliType;
        public double rangeVal;
        public int segment_id;
        public double lowSetValue;
        public double highSetValue;
        public bool bError;
        public short err_code;
        public DateTime StartTime;
        /// <summary>校准任务号: key = IP_设备[_通道]</summary>
        public System.Collections.Generic.Dictionary<string, long> dicCaliTaskID = new System.Collections.Generic.Dictionary<string, long>();

        /// <summary>记下计算前的值</summary>
        public void After_Copy_Before()
        {
            // Snapshots both the integer and the float sets, whereas each restore method below
            // brings back only one of them.
            lAD_K_Before = lAD_K; lAD_B_Before = lAD_B; lDA_K_Before = lDA_K; lDA_B_Before = lDA_B;
            fAD_K_Before = fAD_K; fAD_B_Before = fAD_B; fDA_K_Before = fDA_K; fDA_B_Before = fDA_B;
        }

        /// <summary>整数 KB 恢复为计算前的值</summary>
        public void Before_Copy_After()
        {
            lAD_K = lAD_K_Before; lAD_B = lAD_B_Before; lDA_K = lDA_K_Before; lDA_B = lDA_B_Before;
        }

        /// <summary>浮点 KB 恢复为计算前的值</summary>
        public void f_Before_Copy_After()
        {
            fAD_K = fAD_K_Before; fAD_B = fAD_B_Before; fDA_K = fDA_K_Before; fDA_B = fDA_B_Before;
        }

        /// <summary>写入下位机后, 整数 KB 记为已保存的值</summary>
        public void l_Save_Copy()
        {
            lAD_K_Save = lAD_K; lAD_B_Save = lAD_B; lDA_K_Save = lDA_K; lDA_B_Save = lDA_B;
        }

        /// <summary>写入下位机后, 浮点 KB 记为计算前的值(下次计算的起点)</summary>
        public void f_Save_Copy()
        {
            // Unlike l_Save_Copy, this writes into the *_Before fields. A later
            // f_Before_Copy_After therefore brings back the values just written, not the
            // pre-calculation ones.
            fAD_K_Before = fAD_K; fAD_B_Before = fAD_B; fDA_K_Before = fDA_K; fDA_B_Before = fDA_B;
        }

        public void SetKBWritten()
        {
            // Only the state changes here. The saved-value copies are made by the separate
            // l_Save_Copy and f_Save_Copy calls.
            nState = KBValueStatus.Written;
        }
    }

    /// <summary>KB 的状态</summary>
    public enum KBValueStatus
    {
        Uninitialized,
        Normal,
        Abnormal,
        Written,
    }
}
